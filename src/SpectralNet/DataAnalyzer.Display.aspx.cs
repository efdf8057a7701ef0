/*
 * Renders the page's graph views and charts and handles clicks on them, keeping all shared state
 * in State.Graph, whose SelectedVertex decides which connected component the Laplacian, PCA and
 * chart views cover. Clicking one of three plotted views (normal layout, Laplacian embedding, PCA)
 * either picks the nearest vertex within a few pixels or zooms that view around the click by
 * rescaling vertex coordinates in place. Reset copies each vertex's stored original coordinates
 * back, so zooms compound until then. A successful pick sets SelectedVertex and calls
 * changeVertexToCurrent. The chart methods draw into bitmaps handed to saveImage, whose returned
 * string becomes the control's ImageUrl; a separate helper writes a fixed VRML scene prelude.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SpectralNet
{
    public partial class DataAnalyzer : System.Web.UI.Page
    {
        #region VRML
        //*************************************************************
        private void writeVRMLHeaderToStreamWriter( StreamWriter sw )
        {
            // VRML requires this header to be the very first line of the file for a viewer to
            // accept it, so nothing may be written to the stream before this call.
            sw.WriteLine( "#VRML V2.0 utf8" );
            sw.WriteLine( "" );
            sw.WriteLine( "NavigationInfo {" );
            sw.WriteLine( "  type \"EXAMINE\"" );
            sw.WriteLine( "}" );
            sw.WriteLine( "" );
            // A white sky, so the black text labels and dark points stay readable.
            sw.WriteLine( "Background { skyColor 1 1 1 }   #background color (white)" );
            sw.WriteLine( "" );
            // The camera sits above and in front of the origin and is tilted down; the fixed box
            // drawn below spans -5 to 5 on each axis, so it stays in view.
            sw.WriteLine( "Viewpoint {" );
            sw.WriteLine( "	position	2 6 16" );
            sw.WriteLine( "	orientation 1 -0.32 0 -0.43" );
            sw.WriteLine( "}" );
            sw.WriteLine( "" );
            // A thin cylinder, radius 0.05 and height 10, used for the box edges. A VRML Cylinder
            // runs along the y axis and is centred on its translation, so an unrotated bar spans y
            // from -5 to 5.
            sw.WriteLine( "PROTO bar [" );
            sw.WriteLine( "	field SFVec3f pTranslation 0 0 0" );
            sw.WriteLine( "	field SFRotation pRotation 0 0 1 0" );
            sw.WriteLine( "	field SFColor pColor 0 0.7 0.7" );
            sw.WriteLine( "	field SFFloat pRadius 0.05" );
            sw.WriteLine( "	field SFFloat pHeight 10" );
            sw.WriteLine( " ]{" );
            sw.WriteLine( "	Transform {" );
            sw.WriteLine( "		translation IS pTranslation" );
            sw.WriteLine( "		rotation IS pRotation" );
            sw.WriteLine( "		children Shape {" );
            sw.WriteLine( "			appearance Appearance {" );
            sw.WriteLine( "				material Material {" );
            sw.WriteLine( "					diffuseColor IS pColor" );
            sw.WriteLine( "				}" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "			geometry Cylinder {" );
            sw.WriteLine( "			  radius IS pRadius" );
            sw.WriteLine( "			  height IS pHeight" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "		}" );
            sw.WriteLine( "	}" );
            sw.WriteLine( "}" );
            sw.WriteLine( "" );
            sw.WriteLine( "# Point" );
            // A small sphere with a bold text label; pTransText offsets the label slightly right
            // of and below the sphere so it does not sit on the sphere itself.
            sw.WriteLine( "PROTO MyPoint[" );
            sw.WriteLine( "	field SFVec3f pTranslation 0 0 0" );
            sw.WriteLine( "	field SFColor pColor 0 0 0.7" );
            sw.WriteLine( "	field SFFloat pRadius 0.05" );
            sw.WriteLine( "	field MFString pString []" );
            sw.WriteLine( "	field SFVec3f pTransText 0.05 -0.07 0" );
            sw.WriteLine( "	field SFFloat pFontSize 0.1" );
            sw.WriteLine( " ]{" );
            sw.WriteLine( "	Transform {" );
            sw.WriteLine( "		translation IS pTranslation" );
            sw.WriteLine( "		children [" );
            sw.WriteLine( "			Shape {" );
            sw.WriteLine( "			appearance Appearance {" );
            sw.WriteLine( "				material Material {" );
            sw.WriteLine( "					diffuseColor	IS pColor" );
            sw.WriteLine( "					specularColor	1	1	1" );
            sw.WriteLine( "					shininess		1" );
            sw.WriteLine( "				}" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "			geometry Sphere { radius IS pRadius }" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "			Transform {" );
            sw.WriteLine( "				translation IS pTransText" );
            sw.WriteLine( "				children Shape {" );
            sw.WriteLine( "				  appearance Appearance {" );
            sw.WriteLine( "				    material Material {" );
            sw.WriteLine( "						diffuseColor 0 0 0" );
            sw.WriteLine( "				    }" );
            sw.WriteLine( "				  }" );
            sw.WriteLine( "				  geometry Text {" );
            sw.WriteLine( "				    string IS pString" );
            sw.WriteLine( "				    fontStyle FontStyle {" );
            sw.WriteLine( "				      size IS pFontSize" );
            sw.WriteLine( "				      style \"BOLD\"" );
            sw.WriteLine( "				      family \"SANS\"" );
            sw.WriteLine( "				    }" );
            sw.WriteLine( "				  }" );
            sw.WriteLine( "				}" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "		]" );
            sw.WriteLine( "	}" );
            sw.WriteLine( "}" );
            sw.WriteLine( "" );
            // A tube drawn along the points in pSpine. The cross-section is a unit circle of 12
            // segments whose first and last points are both (0, -1), closing the ring, and scale
            // .007 shrinks it to a thin line.
            sw.WriteLine( "PROTO myLine [" );
            sw.WriteLine( "	field MFVec3f pSpine []" );
            sw.WriteLine( "	field SFVec3f pTranslation 0 0 0" );
            sw.WriteLine( "	field SFColor pColor 0 0 0" );
            sw.WriteLine( "	field MFString pString []" );
            sw.WriteLine( " ]{" );
            sw.WriteLine( "  Transform {" );
            sw.WriteLine( "  	children Shape {" );
            sw.WriteLine( "			appearance Appearance {" );
            sw.WriteLine( "				material Material {" );
            sw.WriteLine( "					diffuseColor IS pColor" );
            sw.WriteLine( "				}" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "			geometry Extrusion {" );
            sw.WriteLine( "				crossSection [" );
            sw.WriteLine( "					0 -1, -0.5 -0.87, -0.87 -0.5," );
            sw.WriteLine( "					-1 0, -0.87 0.5, -0.5 0.86, 0 1," );
            sw.WriteLine( "					0.5 0.87, 0.86 0.5, 1 0, " );
            sw.WriteLine( "					0.87 -0.5, 0.5 -0.87, 0 -1" );
            sw.WriteLine( "				]" );
            sw.WriteLine( "				spine IS pSpine" );
            sw.WriteLine( "				scale .007 .007" );
            sw.WriteLine( "				beginCap FALSE" );
            sw.WriteLine( "				endCap FALSE" );
            // With no caps and solid FALSE, both faces of the tube are rendered, so it stays
            // visible from any side.
            sw.WriteLine( "				solid FALSE" );
            sw.WriteLine( "			}" );
            sw.WriteLine( "		}# End of root Transform's children" );
            sw.WriteLine( "	}# End of root Transform" );
            sw.WriteLine( "}# End of PROTO" );
            sw.WriteLine( "" );
            // Twelve bars form the edges of a cube of side 10 centred on the origin. These first
            // four keep the default orientation and stand vertically at x and z of plus or minus
            // 5.
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 5 0 5" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 5 0 -5" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation -5 0 5" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation -5 0 -5" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 0 5 5" );
            // A rotation of 1.57 radians (about a quarter turn) around z lays the bar along the x
            // axis; these four sit at y and z of plus or minus 5.
            sw.WriteLine( "	pRotation  0 0 1 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 0 5 -5" );
            sw.WriteLine( "	pRotation  0 0 1 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 0 -5 5" );
            sw.WriteLine( "	pRotation  0 0 1 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 0 -5 -5" );
            sw.WriteLine( "	pRotation  0 0 1 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 5 5 0" );
            // A quarter turn around x lays the bar along the z axis; these last four sit at x and
            // y of plus or minus 5, completing the box.
            sw.WriteLine( "	pRotation  1 0 0 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation -5 5 0" );
            sw.WriteLine( "	pRotation  1 0 0 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation 5 -5 0" );
            sw.WriteLine( "	pRotation  1 0 0 1.57" );
            sw.WriteLine( "}" );
            sw.WriteLine( "bar{" );
            sw.WriteLine( "	pTranslation -5 -5 0" );
            sw.WriteLine( "	pRotation  1 0 0 1.57" );
            sw.WriteLine( "}" );
        }
        //*************************************************************
        #endregion

        #region Drawing methods
        //*************************************************************
        protected void Image_Clicked( object sender, ImageClickEventArgs  e )
        {
            // The selected vertex is dereferenced in both branches, so a vertex must already be
            // selected before any click is handled.
            Vertex selected = State.Graph.SelectedVertex;

            // selecting...
            if( rbSelectNode.Checked )
            {
                // first, iterate through all the neighbors for this vertex
                foreach( Vertex v in selected.ConnectedTo )
                {
                    // Distance is measured against the coordinates of whichever view was clicked,
                    // because each view stores its own pair of positions on the vertex.
                    double distance = 0;
                    if( sender == graphDisplay )
                        distance = Math.Sqrt( ( v.X - e.X ) * ( v.X - e.X ) + ( v.Y - e.Y ) * ( v.Y - e.Y ) );
                    else if( sender == laplacianDisplay )
                        distance = Math.Sqrt( ( v.XLap - e.X ) * ( v.XLap - e.X ) + ( v.YLap - e.Y ) * ( v.YLap - e.Y ) );
                    else if( sender == pcaDisplay )
                        distance = Math.Sqrt( ( v.XPca - e.X ) * ( v.XPca - e.X ) + ( v.YPca - e.Y ) * ( v.YPca - e.Y ) );
                    else
                        throw new Exception( "Image_Clicked: I don't know what imagebutton was clicked." );

                    // The first vertex within 4 pixels wins. Because neighbours are searched
                    // before the rest of the component and the component before the whole graph, a
                    // neighbour of the current vertex is preferred where points overlap.
                    if( distance <= 4 )
                    {
                        // Returning at once stops the later, wider searches from overriding the
                        // pick; if no vertex is within range, the selection is left unchanged.
                        State.Graph.SelectedVertex = v;
                        changeVertexToCurrent();
                        return;
                    }
                }
                // then through this vertex's connected component
                foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
                {
                    // The component's vertex table stores vertices as dictionary values, so each
                    // entry is unwrapped and cast.
                    Vertex v = (Vertex) de.Value;

                    // Skipping the current vertex keeps a click on it from reselecting it when it
                    // overlaps another vertex.
                    if( v != selected )  // just in case, make sure.
                    {
                        double distance = 0;
                        if( sender == graphDisplay )
                            distance = Math.Sqrt( ( v.X - e.X ) * ( v.X - e.X ) + ( v.Y - e.Y ) * ( v.Y - e.Y ) );
                        else if( sender == laplacianDisplay )
                            distance = Math.Sqrt( ( v.XLap - e.X ) * ( v.XLap - e.X ) + ( v.YLap - e.Y ) * ( v.YLap - e.Y ) );
                        else if( sender == pcaDisplay )
                            distance = Math.Sqrt( ( v.XPca - e.X ) * ( v.XPca - e.X ) + ( v.YPca - e.Y ) * ( v.YPca - e.Y ) );
                        else
                            throw new Exception( "Image_Clicked: I don't know what imagebutton was clicked." );

                        // Same 4-pixel radius as the neighbour search, so widening the search
                        // changes which vertices are tried but not how close the click must be.
                        if( distance <= 4 )
                        {
                            State.Graph.SelectedVertex = v;
                            changeVertexToCurrent();
                            return;
                        }
                    }
                }
                // and finally through the current graph
                foreach( DictionaryEntry de in State.Graph.Vertices )
                {
                    // This last search covers every vertex of the graph, so a click can move the
                    // selection into a different component.
                    Vertex v = (Vertex) de.Value;

                    if( v != selected )  // just in case, make sure.
                    {
                        double distance = 0;
                        if( sender == graphDisplay )
                            distance = Math.Sqrt( ( v.X - e.X ) * ( v.X - e.X ) + ( v.Y - e.Y ) * ( v.Y - e.Y ) );
                        else if( sender == laplacianDisplay )
                            distance = Math.Sqrt( ( v.XLap - e.X ) * ( v.XLap - e.X ) + ( v.YLap - e.Y ) * ( v.YLap - e.Y ) );
                        else if( sender == pcaDisplay )
                            distance = Math.Sqrt( ( v.XPca - e.X ) * ( v.XPca - e.X ) + ( v.YPca - e.Y ) * ( v.YPca - e.Y ) );
                        else
                            throw new Exception( "Image_Clicked: I don't know what imagebutton was clicked." );

                        // In the Laplacian and PCA views only the selected component is drawn, so
                        // a match here is most useful in the normal view.
                        if( distance <= 4 )
                        {
                            State.Graph.SelectedVertex = v;
                            changeVertexToCurrent();
                            return;
                        }
                    }
                }
            }

            else    // zooming....
            {
                // Zooming rewrites the stored coordinates of the active view only; the other two
                // views keep their positions.
                if( State.Graph.DisplayType == displayType.Normal )
                {
                    // re-position all the points based on the centering of the mouse click.
                    foreach( DictionaryEntry de in State.Graph.Vertices )
                    {
                        // The zoom factor is parsed from the dropdown with the current culture's
                        // number format, once per vertex.
                        double zoomFactor = double.Parse( ddlZoomFactor.SelectedValue );
                        Vertex v = (Vertex) de.Value;
                        v.X *= zoomFactor;
                        // Together with the scaling above this gives new = (old - click) * zoom +
                        // width / 2: the clicked point moves to the centre and distances from it
                        // are multiplied. For example, with zoom 2, width 400 and a click at x
                        // 100, a vertex at 110 moves to (110 - 100) * 2 + 200 = 220.
                        v.X += State.Graph.mainDisplayWidth * .5 - e.X * zoomFactor;
                        v.Y *= zoomFactor;
                        v.Y += State.Graph.mainDisplayHeight * .5 - e.Y * zoomFactor;
                    }
                    // The graph is redrawn only after every vertex has moved, so the image never
                    // mixes old and new positions.
                    graphDisplay.ImageUrl = saveImage(State.Graph.drawGraph(), "graph");
                }
                else if( State.Graph.DisplayType == displayType.LaplacianLLE )
                {
                    // re-position all the points based on the centering of the mouse click.
                    foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
                    {
                        // Only the selected component is rescaled here, matching what the
                        // Laplacian view draws.
                        double zoomFactor = double.Parse( ddlZoomFactor.SelectedValue );
                        Vertex v = (Vertex) de.Value;
                        v.XLap *= zoomFactor;
                        // The main display's width and height are used as the centre for all three
                        // views, so the click lands at the centre only if each view has those same
                        // dimensions.
                        v.XLap += State.Graph.mainDisplayWidth * .5 - e.X * zoomFactor;
                        v.YLap *= zoomFactor;
                        v.YLap += State.Graph.mainDisplayHeight * .5 - e.Y * zoomFactor;
                    }
                    // Only the Laplacian drawing gets the selected vertex, so the redraw depends on
                    // the selection as well as on the positions.
                    laplacianDisplay.ImageUrl = saveImage(selected.ConnectedComponent.drawLaplacianGraph( selected ), "lap");
                }
                else
                {
                    // re-position all the points based on the centering of the mouse click.
                    foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
                    {
                        // Same in-place rescaling as the other views, applied to the PCA
                        // coordinates of the selected component.
                        double zoomFactor = double.Parse( ddlZoomFactor.SelectedValue );
                        Vertex v = (Vertex) de.Value;
                        v.XPca *= zoomFactor;
                        v.XPca += State.Graph.mainDisplayWidth * .5 - e.X * zoomFactor;
                        v.YPca *= zoomFactor;
                        v.YPca += State.Graph.mainDisplayHeight * .5 - e.Y * zoomFactor;
                    }
                    // Unlike the Laplacian redraw, the PCA drawing takes no vertex argument.
                    pcaDisplay.ImageUrl = saveImage(State.Graph.drawPcaGraph(), "pca");
                }
            }
        }
        //*************************************************************
        protected void btnResetDisplay_Clicked( object sender, System.EventArgs e )
        {
            // Reset undoes every zoom on the active view at once, because zooming never keeps a
            // history of steps.
            Vertex selected = State.Graph.SelectedVertex;

            // As with zooming, the normal view resets every vertex in the graph while the other
            // two views reset only the selected component.
            if( State.Graph.DisplayType == displayType.Normal )
            {
                // move all the points back to their original positions.
                foreach( DictionaryEntry de in State.Graph.Vertices )
                {
                    Vertex v = (Vertex) de.Value;
                    // Copying from the stored originals makes reset idempotent; pressing it twice
                    // gives the same picture.
                    v.X = v.XOrig;
                    v.Y = v.YOrig;
                }
                graphDisplay.ImageUrl = saveImage(State.Graph.drawGraph(), "graph");
            }
            else if( State.Graph.DisplayType == displayType.LaplacianLLE )
            {
                // move all the points back to their original positions.
                foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
                {
                    Vertex v = (Vertex) de.Value;
                    // Restores the Laplacian positions kept in XLapOrig and YLapOrig.
                    v.XLap = v.XLapOrig;
                    v.YLap = v.YLapOrig;
                }
                laplacianDisplay.ImageUrl = saveImage(selected.ConnectedComponent.drawLaplacianGraph( selected ), "lap");
            }
            else
            {
                // move all the points back to their original positions.
                foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
                {
                    Vertex v = (Vertex) de.Value;
                    // Restores the PCA positions kept in XPcaOrig and YPcaOrig.
                    v.XPca = v.XPcaOrig;
                    v.YPca = v.YPcaOrig;
                }
                pcaDisplay.ImageUrl = saveImage(State.Graph.drawPcaGraph(), "pca");
            }
        }
        //*************************************************************
        protected void gDisplay_Change( object sender, System.EventArgs e )
        {
            // The radios of pnlLaplacianRadio choose which view of the graph is shown.
            if( rbDisplayLaplacian.Checked )
                State.Graph.DisplayType = displayType.LaplacianLLE;
            else if( rbDisplayPCA.Checked )
                State.Graph.DisplayType = displayType.PCA;
            else
                State.Graph.DisplayType = displayType.Normal;
            // DisplayType was just set to one of the three values, so exactly one of the three
            // panels is shown.
            normalPanel.Visible = State.Graph.DisplayType == displayType.Normal;
            laplacianPanel.Visible = State.Graph.DisplayType == displayType.LaplacianLLE;
            pcaPanel.Visible = State.Graph.DisplayType == displayType.PCA;
        }
        //*************************************************************
        private void drawDegreeDistribution()
        {
            // The chart covers only the selected vertex's connected component.
            Vertex selected = State.Graph.SelectedVertex;

            // The control's width is a double; going through ToString and Int32.Parse expects a
            // whole number such as 300, and a fractional size would not parse.
            int width = Int32.Parse( graphDegreeDistribution.Width.Value.ToString() );
            int height = Int32.Parse( graphDegreeDistribution.Height.Value.ToString() );
            Bitmap b = new Bitmap( width, height );
            Graphics g = Graphics.FromImage( b );

            // The bin count grows with the degree span k, truncated to an integer. A span of 120
            // gives 20 bins and 40 gives 10. A span of 0 (all degrees equal) leaves the count at
            // 0, so the loop below draws no bins and no division by it happens.
            int numberOfK = 0;
            double minDegree = selected.ConnectedComponent.MinDegree;
            double maxDegree = selected.ConnectedComponent.MaxDegree;
            int k = ( int ) ( maxDegree - minDegree );

            if( k > 200 )
                numberOfK = 30;
            else if( k > 100 && k <= 200 )
                numberOfK = 20;
            else if( k > 50 && k <= 100 )
                numberOfK = 15;
            else if( k > 30 && k <= 50 )
                numberOfK = 10;
            else if( k > 0 && k <= 30 )
                numberOfK = 5;

            // The plot area is inset by 30 pixels: the origin is at (30, height - 30), the x axis
            // runs right to width - 20, and the y axis runs up to y 30.
            g.FillRectangle( whiteBrush, 0, 0, width, height );
            g.DrawRectangle( grayPen, 0, 0, width - 1, height - 1 );
            g.DrawLine( bigBlackPen, 30, height - 30, width - 20, height - 30 );
            g.DrawLine( bigBlackPen, 30, height - 30, 30, 30 );
            g.DrawString( "k", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ), blackBrush,
                new PointF( width / 2 - 3, height - 27 ) );
            g.DrawString( "P(k)", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ),
                blackBrush, new PointF( 1, height / 2 - 5 ) );
            // The y axis is a probability, labelled 0 at the bottom and 1 at the top.
            g.DrawString( "0", new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( 17, height - 38 ) );
            g.DrawString( "1", new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( 17, 27 ) );
            // The x axis is labelled with the component's minimum and maximum degree at its two
            // ends.
            g.DrawString( selected.ConnectedComponent.MinDegree.ToString(),
                new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( 27, height - 27 ) );
            g.DrawString( selected.ConnectedComponent.MaxDegree.ToString(),
                new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( width - 42, height - 27 ) );

            // Each bin is a half-open range [minK, maxK), but the last is closed so that it counts
            // the vertex with the maximum degree. For example, with degrees 2 to 12 and 5 bins, the
            // bins are 2-4, 4-6, up to 10-12, and degree 12 falls in the last.
            for( int i = 0; i < numberOfK; i++ )
            {
                // A tick marks the right edge of each bin. The bin width uses integer division;
                // for example, width 360 and 5 bins gives 60 pixels per bin, with ticks at 90, 150
                // and on to 330.
                g.DrawLine( blackPen, ( i + 1 ) * ( ( width - 60 ) / numberOfK ) + 30, height - 33,
                    ( i + 1 ) * ( ( width - 60 ) / numberOfK ) + 30, height - 27 );

                int degreeCount = 0;
                // The bounds are computed in floating point, so bins need not fall on whole
                // degrees.
                double minK = minDegree + i * ( ( maxDegree - minDegree ) / numberOfK );
                double maxK = minDegree + ( i + 1 ) * ( ( maxDegree - minDegree ) / numberOfK );
                foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
                {
                    Vertex v = (Vertex) de.Value;

                    if( v.Degree >= minK && ( v.Degree < maxK || i == numberOfK - 1 ) )
                        degreeCount++;
                }

                // The bin's share of the component's vertices, from 0 to 1; the casts keep this
                // from being integer division.
                float waitDistribution = ( float ) degreeCount / selected.ConnectedComponent.Vertices.Count;
                // An 8-pixel dot sits at the bin's centre. Its height maps 1 to y 30 and 0 to
                // height - 30; for example, with height 260 a share of 0.25 gives 30 + 0.75 * 200
                // = 180, and the 4 subtracted centres the dot there.
                g.FillEllipse( blackBrush, ( int ) ( ( i + .5 ) * ( ( width - 60 ) / numberOfK ) ) + 30 - 4,
                    30 + ( int ) ( ( 1 - waitDistribution ) * ( height - 60 ) ) - 4, 8, 8 );
            }

            // The bitmap is handed to saveImage before the Graphics and Bitmap are disposed;
            // disposing them first would pass a disposed image.
            graphDegreeDistribution.ImageUrl = saveImage( b, "dd" );
            g.Dispose();
            b.Dispose();
        }
        //*************************************************************
        private void drawAveragePathLength()
        {
            Vertex selected = State.Graph.SelectedVertex;

            // These casts truncate the control size, unlike the parse used in the degree chart.
            int width = ( int ) graphPathLength.Width.Value;
            int height = ( int ) graphPathLength.Height.Value;

            Bitmap b = new Bitmap( width, height );
            Graphics g = Graphics.FromImage( b );

            g.FillRectangle( whiteBrush, 0, 0, width, height );
            g.DrawRectangle( grayPen, 0, 0, width - 1, height - 1 );
            g.DrawLine( bigBlackPen, 30, height - 30, width - 20, height - 30 );
            g.DrawLine( bigBlackPen, 30, height - 30, 30, 30 );
            g.DrawString( "k", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ), blackBrush,
                new PointF( width / 2 - 3, height - 27 ) );
            // The vertical axis title is stacked one letter per line down the left margin, reading
            // A, P, L, then (k).
            g.DrawString( "A", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ),
                blackBrush, new PointF( 10, height / 2 - 28 ) );
            g.DrawString( "P", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ),
                blackBrush, new PointF( 10, height / 2 - 13 ) );
            g.DrawString( "L", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ),
                blackBrush, new PointF( 10, height / 2 + 2 ) );
            g.DrawString( "(k)", new Font( FontFamily.GenericSansSerif, 9, FontStyle.Bold ), blackBrush,
                new PointF( 6, height / 2 + 17 ) );
            // The path-length range labels are truncated to integers, so a range from 1.8 to 3.6
            // shows as 1 and 3.
            g.DrawString( ( ( int ) selected.ConnectedComponent.MinAveragePathLength ).ToString(),
                new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( 17, height - 40 ) );
            g.DrawString( ( ( int ) selected.ConnectedComponent.MaxAveragePathLength ).ToString(),
                new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( 17, 27 ) );
            // The x axis uses the same degree range labels as the degree distribution chart.
            g.DrawString( selected.ConnectedComponent.MinDegree.ToString(),
                new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( 27, height - 27 ) );
            g.DrawString( selected.ConnectedComponent.MaxDegree.ToString(),
                new Font( FontFamily.GenericSansSerif, 8, FontStyle.Regular ), blackBrush,
                new PointF( width - 42, height - 27 ) );

            // for each connected node, draw an ellipse
            foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
            {
                Vertex v = (Vertex) de.Value;
                // Each vertex's precomputed chart position is used as the top-left corner of a
                // 4-by-4 circle, not as its centre.
                g.DrawEllipse( grayPen, ( int ) v.xAverageDistance, ( int ) v.yAverageDistance, 4, 4 );
            }
            // The selected vertex is drawn last, in red, so it stays on top of any gray circle at
            // the same spot.
            g.DrawEllipse( redPen, ( int ) selected.xAverageDistance, ( int ) selected.yAverageDistance, 4, 4 );

            // The image is saved before the drawing objects are disposed, for the same reason as
            // in the degree chart.
            graphPathLength.ImageUrl = saveImage( b, "apl" );
            g.Dispose();
            b.Dispose();
        }
        //*************************************************************
        protected void PathLength_Clicked( object sender, ImageClickEventArgs  e )
        {
            Vertex selected = State.Graph.SelectedVertex;
            // The ending trace is written only when no vertex is hit, because a successful pick
            // returns first.
            Trace.Write( "PathLength_Clicked", "Beginning..." );

            foreach( DictionaryEntry de in selected.ConnectedComponent.Vertices )
            {
                Vertex v = (Vertex) de.Value;
                if( v != selected )
                {
                    // Adding 2 moves each stored top-left corner to the centre of its 4-by-4
                    // circle, so the distance is measured from where the point appears.
                    double distance = Math.Sqrt( ( v.xAverageDistance + 2 - e.X ) * ( v.xAverageDistance + 2 - e.X ) +
                        ( v.yAverageDistance + 2 - e.Y ) * ( v.yAverageDistance + 2 - e.Y ) );

                    // A radius of 2 pixels covers only the drawn circle itself; the current vertex
                    // was skipped above, so clicking it changes nothing.
                    if( distance <= 2 )
                    {
                        State.Graph.SelectedVertex = v;
                        changeVertexToCurrent();
                        return;
                    }
                }
            }

            Trace.Write( "PathLength_Clicked", "Ending..." );
        }
        //*************************************************************
        private void drawSpectralDensity()
        {
            // draw and show all three graphs
            drawSpectralGraph( EigenType.Adjacency, adjSpec );
            // The same drawing routine runs once per eigen type, each writing to its own display
            // control.
            drawSpectralGraph( EigenType.Laplacian, lapSpec );
            drawSpectralGraph( EigenType.NormalizedLaplacian, normLapSpec );
        }
        //*************************************************************
        #endregion
    }
}
