using System;
using System.Text;
using System.Data;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;

namespace CenterSpace.NMath.Stats
{
  /// <remarks>
  /// <para>
  /// LinearRegressionParameter encapsulates a regression parameter. It
  /// provides the parameter's value, standard error, test statistic, and
  /// p-value. For a parameter, &#946;<sub>&#8226;</sub>, the test statistic
  /// used to test the null hypothesis &#916;<sub>i</sub>=&#946;<sub>i</sub>=0 is
  /// <img src="path_to_file/t_stat.gif"/>,
  /// which is t distributed with n-p degrees of freedom. Here
  /// <newpara/>
  /// <img src="path_to_file/var.gif"/>.
  /// </para>
  /// </remarks>
  /// <seealso cref="LinearRegression"/>
  /// <seealso cref="AnovaRegressionParameter"/>
  /// <seealso cref="AnovaRegressionFactorParam"/>
  /// <seealso cref="AnovaRegressionInteractionParam"/>
  /// <seealso cref="AnovaRegressionSubjectParam"/>

  /// <summary>
  /// A parameter in a linear regression
  /// </summary>
  [Serializable]
  public class LinearRegressionParameter : ISerializable, ICloneable
  {

    #region Constructors

    /// <summary>
    /// Linear regression parameter default constructor.
    /// </summary>
    protected LinearRegressionParameter() { }

    /// <summary>
    /// Linear regression parameter constructor.
    /// </summary>
    /// <param name="lr">The regression from which the parameter came.</param>
    /// <param name="paramIndex">The index of the parameter.</param>
    public LinearRegressionParameter( LinearRegression lr, int paramIndex )
    {
      SetRegression( lr, paramIndex );
    }

    #endregion // Constructors

    #region Public Methods

    /// <summary>
    /// The value of the parameter.
    /// </summary>
    public double Value { get { return parameterValue_; } }

    /// <summary>
    /// The standard error of the parameter.
    /// </summary>
    public double StandardError { get { return Math.Sqrt( parameterVariance_); } }

    /// <summary>
    /// The index of this parameter in the regression.
    /// </summary>
    public int ParameterIndex { get { return paramIndex_; } }

    /// <summary>
    /// Sets the regression subject of this parameter.
    /// </summary>
    /// <param name="lr">The regression from which this parameter came.</param>
    /// <param name="paramIndex">The index of this parameter.</param>
    public void SetRegression( LinearRegression lr, int paramIndex )
    {
      paramIndex_ = paramIndex;
      // Only numbers are copied out of lr and no reference to the regression is kept, so later
      // changes to lr do not reach this parameter.
      parameterValue_ = lr.Parameters[paramIndex_];
      modelVariance_ = lr.Variance;
      // The variance of the estimate is the model variance times the matching diagonal element of
      // the inverse of X'X. StandardError is its square root.
      parameterVariance_ = modelVariance_*lr.XTXInv[paramIndex_, paramIndex_];
      // These are residual degrees of freedom, n - p: 20 observations and 3 parameters give 17.
      // Every t-distribution call below uses this value.
      degreesOfFreedom_ = lr.NumberOfObservations - lr.NumberOfParameters;
    }

    /// <summary>
    /// A confidence interval for the parameter.
    /// </summary>
    /// <param name="alpha">The significance level.</param>
    /// <returns>The confidence interval.</returns>
    public Interval ConfidenceInterval( double alpha ) 
    {
      TDistribution tstat = new TDistribution( degreesOfFreedom_ );
      // The quantile is taken at alpha/2 for a two-sided interval, so alpha 0.05 uses the 0.025
      // point. Abs keeps it positive, so the lower end is passed first.
      double stat = Math.Abs( tstat.InverseCDF( alpha/2.0 ) );
      double x = Math.Sqrt( parameterVariance_ ) * stat;
      return new Interval( parameterValue_ - x, parameterValue_ + x, Interval.Type.Closed );
    }

    /// <summary>
    /// The T statistic for the parameter.
    /// </summary>
    /// <param name="b">The hypothesized mean.</param>
    public double TStatistic( double b ) 
    { 
      // This is double division: a zero standard error gives an infinite statistic, or NaN when
      // the value also equals b.
      return ( parameterValue_ - b ) / StandardError;
    }

    /// <summary>
    /// The p-value for the parameter's test statistic.
    /// </summary>
    /// <param name="b">The hypothesized mean.</param>
    public double TStatisticPValue( double b ) 
    {
      TDistribution tstat = new TDistribution( degreesOfFreedom_ );
      double p = tstat.CDF( TStatistic( b ) );
      // This is a two-sided p-value: the smaller tail area is doubled. A CDF of 0.99 gives a tail
      // of 0.01 and a p-value of 0.02, and a t-statistic of 0 gives 1.
      double tmp = 1.0 - p;
      return 2.0*( tmp < p ? tmp : p );
    }

    /// <summary>
    /// The critical value for the parameter's significance level.
    /// </summary>
    /// <param name="alpha">The significance level.</param>
    public double TStatisticCriticalValue( double alpha ) 
    {
      TDistribution tstat = new TDistribution( degreesOfFreedom_ );
      // The quantile is taken at alpha/2, so alpha 0.05 uses the 0.025 point. Abs keeps the
      // returned critical value positive whichever tail the quantile lies in.
      return Math.Abs( tstat.InverseCDF( alpha/2.0 ) );
    }

    #endregion

    #region	ISerializable Members

    /// <summary>
    /// Linear regression parameter serialization constructor.
    /// </summary>
    public LinearRegressionParameter( SerializationInfo si, 
				      StreamingContext ctx )
    {
      // Fields are read by key, so the order here need not follow GetObjectData.
      paramIndex_ = si.GetInt32( paramIndexName_ );
      parameterValue_ = si.GetDouble( parameterValueName_ );
      degreesOfFreedom_ = si.GetInt32( degreesOfFreedomName_ );
      modelVariance_ = si.GetDouble( modelVarianceName_ );
      parameterVariance_ = si.GetDouble( parameterVarianceName_ );
    }

    /// <summary>
    /// Populates a <see cref="SerializationInfo"/> object with the serialized
    /// data.
    /// </summary>
    /// <param name="si">The object to be serialized.</param>
    /// <param name="ctx">The destination of this serialization.</param>
    public void GetObjectData( SerializationInfo si, 
				       StreamingContext ctx )
    {
      si.AddValue( paramIndexName_, paramIndex_ );
      si.AddValue( parameterValueName_, parameterValue_ );
      si.AddValue( degreesOfFreedomName_, degreesOfFreedom_ );
      si.AddValue( modelVarianceName_, modelVariance_ );
      si.AddValue( parameterVarianceName_, parameterVariance_ );
    }

    /// <summary>
    /// These keys are the serialized field names. Each must match between GetObjectData and the
    /// serialization constructor, and renaming one stops previously serialized data from loading.
    /// </summary>
    private const string paramIndexName_  = "paramIndex";
    private const string parameterValueName_ = "parameterValue";
    private const string degreesOfFreedomName_ = "degreesOfFreedom";
    private const string modelVarianceName_ = "modelVariance";
    private const string parameterVarianceName_ = "parameterVariance";

    #endregion // ISerializable Members

    #region ICloneable Members

    /// <summary>
    /// Linear regression parameter clone method.
    /// </summary>
    public object Clone()
    {
      // This uses the protected parameterless constructor, so the copy is built from the stored
      // fields without a regression.
      LinearRegressionParameter newLRP = new LinearRegressionParameter();
      newLRP.paramIndex_  = paramIndex_;
      newLRP.parameterValue_ = parameterValue_;
      newLRP.degreesOfFreedom_ = degreesOfFreedom_;
      newLRP.modelVariance_ = modelVariance_;
      newLRP.parameterVariance_ = parameterVariance_;
      return newLRP;
    }

    #endregion // ICloneable Members

    #region Object overrides

    /// <summary>
    /// String representation of linear regression parameter.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append( string.Format( "Value                        : {0}", Value ) );
      sb.Append( Environment.NewLine );
      sb.Append( string.Format( "Standard Error               : {0}", StandardError ) );
      sb.Append( Environment.NewLine );
      // The summary tests the null hypothesis that the parameter is zero and shows a 0.05
      // interval.
      sb.Append( string.Format( "t-Statistic for parameter = 0: {0}", TStatistic( 0.0 ) ) );
      sb.Append( Environment.NewLine );
      sb.Append( string.Format( "p-value for t-Statistic      : {0}", TStatisticPValue( 0.0 ) ) );
      sb.Append( Environment.NewLine );
      sb.Append( string.Format( "0.05 confidence interval     : {0}", ConfidenceInterval( 0.05 ) ) );
      return sb.ToString();
    }

    #endregion // Object Overrides

    #region Protected Fields

    /// <summary>
    /// The intex of this parameter in the regression
    /// </summary>
    protected int paramIndex_;

    /// <summary>
    /// The value of this parameter.
    /// </summary>
    protected double parameterValue_;

    /// <summary>
    /// The degrees of freedom of the model used to fit the regression.
    /// </summary>
    protected int degreesOfFreedom_;

    /// <summary>
    /// The variance of the model.
    /// </summary>
    protected double modelVariance_;

    /// <summary>
    /// The variance of this parameter.
    /// </summary>
    protected double parameterVariance_;

    #endregion
  }


  /// <summary>
  /// An <see cref="AnovaRegression"/> parameter. This class adds the
  /// <see cref="SumOfSquares"/> property to the base class
  /// <see cref="LinearRegressionParameter"/>, which provides the <see
  /// cref="LinearRegressionParameter.Value"/>,
  /// <see cref="LinearRegressionParameter.StandardError"/>,
  /// <see cref="LinearRegressionParameter.TStatistic"/>, and
  /// <see cref="LinearRegressionParameter.TStatisticPValue(double)"/> fields.
  /// </summary>
  /// <seealso cref="LinearRegressionParameter"/>
  /// <seealso cref="AnovaRegressionFactorParam"/>
  /// <seealso cref="AnovaRegressionInteractionParam"/>
  /// <seealso cref="AnovaRegressionSubjectParam"/>
  [Serializable]
  public class AnovaRegressionParameter : LinearRegressionParameter, ISerializable, ICloneable
  {
    #region Constructors

    /// <summary>
    /// Default Anova regression parameter constructor.
    /// </summary>
    protected AnovaRegressionParameter() { }

    internal AnovaRegressionParameter( LinearRegression lr, 
                                       int paramIndex,
                                       double sumOfSquares )
      : base( lr, paramIndex )
    {
      // The sum of squares comes from the caller and is not derived from lr.
      sumOfSquares_ = sumOfSquares;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The sum of squares.
    /// </summary>
    public double SumOfSquares { get { return sumOfSquares_; } }

    #endregion

    #region	ISerializable Members

    /// <summary>
    /// Anova regression parameter serialization constructor.
    /// </summary>
    public AnovaRegressionParameter( SerializationInfo si, 
				     StreamingContext ctx )
      : base( si, ctx )
    {
      // The base constructor has already read the inherited keys.
      sumOfSquares_ = si.GetDouble( sumOfSquaresName_ );
    }

    /// <summary>
    /// Populates a <see cref="SerializationInfo"/> object with the serialized
    /// data.
    /// </summary>
    /// <param name="si">The object to be serialized.</param>
    /// <param name="ctx">The destination of this serialization.</param>
    public new void GetObjectData( SerializationInfo si, 
					StreamingContext ctx )
    {
      // Each class in this hierarchy lists ISerializable again, so the interface maps to its own
      // hiding GetObjectData. The base call writes the inherited keys before this class adds its
      // own.
      base.GetObjectData( si, ctx );
      si.AddValue( sumOfSquaresName_, sumOfSquares_ );
    }

    #endregion // ISerializable Members

    private const string sumOfSquaresName_ = "sumOfSquares";

    #region ICloneable Members

    /// <summary>
    /// Anova regression parameter clone method.
    /// </summary>
    public new object Clone()
    {
      // Every inherited field is copied by hand, so a field added to a base class must be added to
      // each Clone in the hierarchy as well.
      AnovaRegressionParameter newP = new AnovaRegressionParameter();
      newP.paramIndex_  = paramIndex_;
      newP.parameterValue_ = parameterValue_;
      newP.degreesOfFreedom_ = degreesOfFreedom_;
      newP.modelVariance_ = modelVariance_;
      newP.parameterVariance_ = parameterVariance_;
      newP.sumOfSquares_ = sumOfSquares_;
      return newP;
    }

    #endregion // IClonable Members

    #region Protected Fields

    /// <summary>
    /// The sum of squares for this parameter.
    /// </summary>
    protected double sumOfSquares_;
    #endregion
  }


  /// <summary>
  /// An <see cref="AnovaRegression"/> parameter corresponding to a factor.
  /// </summary>
  /// <seealso cref="LinearRegressionParameter"/>
  /// <seealso cref="AnovaRegressionParameter"/>
  /// <seealso cref="AnovaRegressionInteractionParam"/>
  /// <seealso cref="AnovaRegressionSubjectParam"/>
  [Serializable]
  public class AnovaRegressionFactorParam : AnovaRegressionParameter, 
                                            ISerializable, ICloneable
  {
    #region Constructors

    /// <summary>
    /// Default Anova regression factor parameter constructor.
    /// </summary>
    protected AnovaRegressionFactorParam()
    { }

    internal AnovaRegressionFactorParam( LinearRegression lr, 
                                         int paramIndex,
                                         double sumOfSquares, 
                                         string factor, 
                                         object factorLevel,
                                         double encoding )
      : base( lr, paramIndex, sumOfSquares )
    {
      factorName_ = factor;
      factorLevel_ = factorLevel;
      encoding_ = encoding;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The name of this parameter's factor.
    /// </summary>
    public string FactorName { get { return factorName_; } }

    /// <summary>
    /// The parameter's factor's level.
    /// </summary>
    public object FactorLevel { get { return factorLevel_; } }

    /// <summary>
    /// This parameter's factor's encoding.
    /// </summary>
    public double Encoding { get { return encoding_; } }

    #endregion

    #region	ISerializable Members

    /// <summary>
    /// Anova regression factor parameter serialization constructor.
    /// </summary>
    public AnovaRegressionFactorParam( SerializationInfo si, 
				       StreamingContext ctx )
      : base( si, ctx )
    {
      factorName_ = si.GetString( factorNameName_ );
      // The type has to be read before the level, because GetValue needs it to convert the stored
      // value.
      Type t = (Type)si.GetValue( factorLevelTypeName_,typeof(Type) );
      factorLevel_ = si.GetValue( factorLevelName_, t );
      encoding_ = si.GetDouble( encodingName_ );
    }

    /// <summary>
    /// Populates a <see cref="SerializationInfo"/> object with the serialized
    /// data.
    /// </summary>
    /// <param name="si">The object to be serialized.</param>
    /// <param name="ctx">The destination of this serialization.</param>
    public new void GetObjectData( SerializationInfo si, 
					StreamingContext ctx )
    {
      base.GetObjectData( si, ctx );
      si.AddValue( factorNameName_, factorName_ );
      // GetType needs a non-null level. The stored type lets the serialization constructor read
      // the level back as its runtime type rather than as object.
      si.AddValue( factorLevelTypeName_, factorLevel_.GetType() );
      si.AddValue( factorLevelName_, factorLevel_ );
      si.AddValue( encodingName_, encoding_ );
    }

    private const string factorNameName_ = "factorName";
    private const string factorLevelTypeName_ = "factorLevelType";
    private const string factorLevelName_ = "factorLevel";
    private const string encodingName_ = "encoding";

    #endregion // ISerializable Members

    #region Object Overrides
    /// <summary>
    /// Evaluate this object for equality with another.
    /// </summary>
    /// <remarks>The other object must be an instance of 
    /// AnovaRegressionFactorParam, and its FactorName and FactorLevel
    /// properties must match those of this object.</remarks>
    public override bool Equals( object other )
    {
      if ( other == null || !( other is AnovaRegressionFactorParam ))
      {
        return false;
      }

      AnovaRegressionFactorParam otherParm = (AnovaRegressionFactorParam) other;

      // Equality looks only at factor name and level, and value, error and sum of squares are
      // ignored. This instance's name and level must be non-null.
      return ( FactorName.Equals( otherParm.FactorName ) &&
        FactorLevel.Equals( otherParm.FactorLevel ) );
    }

    /// <summary>
    /// A hash code for this instance of AnovaRegressionFactorParam.
    /// </summary>
    public override int GetHashCode()
    {
      // The hash is built from the same two fields that Equals compares, joined as one string.
      string s = factorName_ + FactorLevel;
      return s.GetHashCode();
    }

    #endregion // Object Overrides

    #region	ICloneable Members

    /// <summary>
    /// Anova regression factor parameter clone method.
    /// </summary>
    public new object Clone()
    {
      AnovaRegressionFactorParam newP = new AnovaRegressionFactorParam();
      newP.paramIndex_  = paramIndex_;
      newP.parameterValue_ = parameterValue_;
      newP.degreesOfFreedom_ = degreesOfFreedom_;
      newP.modelVariance_ = modelVariance_;
      newP.parameterVariance_ = parameterVariance_;
      newP.sumOfSquares_ = sumOfSquares_;
      newP.factorName_ = factorName_;
      // The level is an object, so the clone shares the same level instance.
      newP.factorLevel_ = factorLevel_;
      newP.encoding_ = encoding_;
      return newP;
    }

    #endregion // IClonable Members
    
    #region Protected Fields

    /// <summary>
    /// The name of the factor for this parameter.
    /// </summary>
    protected string factorName_;

    /// <summary>
    /// The level of the factor for this parameter.
    /// </summary>
    protected object factorLevel_;

    /// <summary>
    /// The encoding of the factor for this parameter.
    /// </summary>
    protected double encoding_;
    #endregion
  }


  /// <summary>
  /// An <see cref="AnovaRegression"/> parameter corresponding to an
  /// interaction between two factors.
  /// </summary>
  /// <seealso cref="LinearRegressionParameter"/>
  /// <seealso cref="AnovaRegressionParameter"/>
  /// <seealso cref="AnovaRegressionFactorParam"/>
  /// <seealso cref="AnovaRegressionSubjectParam"/>
  [Serializable]
  public class AnovaRegressionInteractionParam : AnovaRegressionParameter, ISerializable, ICloneable
  {
    #region Constructors

    /// <summary>
    /// Default Anova regression interaction parameter constructor.
    /// </summary>
    AnovaRegressionInteractionParam() { }

    internal AnovaRegressionInteractionParam( LinearRegression lr, 
                                              int paramIndex,
                                              double sumOfSquares, 
                                              string factorA,
                                              object factorALevel,
                                              string factorB,
                                              object factorBLevel )
      : base( lr, paramIndex, sumOfSquares ) 
    {
      factorAName_ = factorA;
      factorALevel_ = factorALevel;
      factorBName_ = factorB;
      factorBLevel_ = factorBLevel;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The name of one of the interacting factors.
    /// </summary>
    public string FactorAName { get { return factorAName_; } }

    /// <summary>
    /// The level of one of the interacting factors.
    /// </summary>
    public object FactorALevel { get { return factorALevel_; } }
    
    /// <summary>
    /// The name of one of the interacting factors.
    /// </summary>
    public string FactorBName { get { return factorBName_; } }

    /// <summary>
    /// The level of one of the interacting factors.
    /// </summary>
    public object FactorBLevel { get { return factorBLevel_; } }

    #endregion

    #region	ISerializable Members

    /// <summary>
    /// Anova regression interaction parameter serialization constructor.
    /// </summary>
    public AnovaRegressionInteractionParam( SerializationInfo si, 
					    StreamingContext ctx )
      : base( si, ctx )
    {
      factorAName_ = si.GetString( factorANameName_ );
      Type t = (Type)si.GetValue( factorALevelTypeName_, typeof(Type) );
      factorALevel_ = si.GetValue( factorALevelName_, t );
      factorBName_ = si.GetString( factorBNameName_ );
      t = (Type)si.GetValue( factorBLevelTypeName_, typeof(Type) );
      factorBLevel_ = si.GetValue( factorBLevelName_, t );
    }

    /// <summary>
    /// Populates a <see cref="SerializationInfo"/> object with the serialized
    /// data.
    /// </summary>
    /// <param name="si">The object to be serialized.</param>
    /// <param name="ctx">The destination of this serialization.</param>
    public new void GetObjectData( SerializationInfo si, 
					StreamingContext ctx )
    {
      base.GetObjectData( si, ctx );
      si.AddValue( factorANameName_, factorAName_ );
      // Each level's runtime type is stored under its own key, so both levels must be non-null
      // here.
      si.AddValue( factorALevelTypeName_, factorALevel_.GetType() );
      si.AddValue( factorALevelName_, factorALevel_ );
      si.AddValue( factorBNameName_, factorBName_ );
      si.AddValue( factorBLevelTypeName_, factorBLevel_.GetType() );
      si.AddValue( factorBLevelName_, factorBLevel_ );
    }

    private const string factorANameName_ = "factorAName";
    private const string factorALevelTypeName_ = "factorALevelType";
    private const string factorALevelName_ = "factorALevel";
    private const string factorBNameName_ = "factorBName";
    private const string factorBLevelTypeName_ = "factorBLevelType";
    private const string factorBLevelName_ = "factorBLevel";

    #endregion // ISerializable Members

    #region Object Overrides

    /// <summary>
    /// Tests for object equality.
    /// </summary>
    /// <remarks>
    /// <p>Two AnovaRegressionInteractionParam objects are equal if they have
    /// the same factor names and fator levels, in either order.</p>
    /// </remarks>
    public override bool Equals( object obj )
    {
      if ( obj == null || !(obj is AnovaRegressionInteractionParam ) )
      {
        return false;
      }

      AnovaRegressionInteractionParam irp2 = 
        (AnovaRegressionInteractionParam) obj;

      // Same-order match. Each name is compared together with its own level.
      if ( factorAName_.Equals( irp2.factorAName_ ) && 
           factorALevel_.Equals( irp2.factorALevel_ ) && 
           factorBName_.Equals( irp2.factorBName_ ) && 
           factorBLevel_.Equals( irp2.factorBLevel_ ) )
      {
        return true;
      }
      
      // check with factor order reversed
      if ( factorAName_.Equals( irp2.factorBName_ ) && 
           factorALevel_.Equals( irp2.factorBLevel_ ) && 
           factorBName_.Equals( irp2.factorAName_ ) && 
           factorBLevel_.Equals( irp2.factorALevel_ ) )
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Gets the hash code of this object.
    /// </summary>
    public override int GetHashCode()
    {
      // XOR of the two factors' hashes does not depend on their order, as Equals does not.
      return ( factorAName_ + factorALevel_ ).GetHashCode() ^
        ( factorBName_ + factorBLevel_ ).GetHashCode();
    }

    #endregion // Object Overrides

    #region ICloneable Members

    /// <summary>
    /// Anova regression interaction parameter clone method.
    /// </summary>
    public new object Clone()
    {
      AnovaRegressionInteractionParam newP = new AnovaRegressionInteractionParam();
      newP.paramIndex_  = paramIndex_;
      newP.parameterValue_ = parameterValue_;
      newP.degreesOfFreedom_ = degreesOfFreedom_;
      newP.modelVariance_ = modelVariance_;
      newP.parameterVariance_ = parameterVariance_;
      newP.sumOfSquares_ = sumOfSquares_;
      newP.factorAName_ = factorAName_;
      newP.factorALevel_ = factorALevel_;
      newP.factorBName_ = factorBName_;
      newP.factorBLevel_ = factorBLevel_;
      return newP;
    }

    #endregion // ICloneable Members
    
    #region Private Fields

    private string factorAName_;

    private object factorALevel_;

    private string factorBName_;

    private object factorBLevel_;
    #endregion
  }


  /// <summary>
  /// An <see cref="AnovaRegression"/> parameter corresponding to a subject
  /// in a factor.
  /// </summary>
  /// <seealso cref="LinearRegressionParameter"/>
  /// <seealso cref="AnovaRegressionParameter"/>
  /// <seealso cref="AnovaRegressionFactorParam"/>
  /// <seealso cref="AnovaRegressionInteractionParam"/>
  [Serializable]
  public class AnovaRegressionSubjectParam : AnovaRegressionFactorParam, ISerializable, ICloneable
  {

    #region Constructors

    /// <summary>
    /// Being private, this constructor is reachable only from this class. Clone uses it.
    /// </summary>
    private AnovaRegressionSubjectParam() { }

    /// <summary>
    /// The int encoding widens to double when it is passed to the factor constructor.
    /// </summary>
    internal AnovaRegressionSubjectParam( LinearRegression lr, 
                                 int paramIndex,
                                 double sumOfSquares, 
                                 int subjectNumber,
                                 string factor,
                                 object factorLevel,
                                 int encoding )
      : base( lr, paramIndex, sumOfSquares, factor, factorLevel, encoding )
    {
      subjectNumber_ = subjectNumber;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The subject number.
    /// </summary>
    public int SubjectNumber {  get { return subjectNumber_; } }

    #endregion

    #region	ISerializable Members

    /// <summary>
    /// Anova regression subject parameter serialization constructor.
    /// </summary>
    public AnovaRegressionSubjectParam( SerializationInfo si, 
					StreamingContext ctx )
      : base( si, ctx )
    {
      subjectNumber_ = si.GetInt32( subjectNumberName_ );
    }

    /// <summary>
    /// Populates a <see cref="SerializationInfo"/> object with the serialized
    /// data.
    /// </summary>
    /// <param name="si">The object to be serialized.</param>
    /// <param name="ctx">The destination of this serialization.</param>
    public new void GetObjectData( SerializationInfo si, 
					StreamingContext ctx )
    {
      base.GetObjectData( si, ctx );
      si.AddValue( subjectNumberName_, subjectNumber_ );
    }

    private const string subjectNumberName_ = "subjectNumber";

    #endregion // ISerializable Members

    #region Object Overrides

    /// <summary>
    /// Tests for object equality.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Two <see cref="AnovaRegressionSubjectParam"/> objects are equal if they
    /// have the same factor, factor level, and same subject number.
    /// </para>
    /// </remarks>    
    public override bool Equals( object other )
    {
      if ( other == null || !( other is AnovaRegressionSubjectParam ) )
      {
        return false;
      }

      AnovaRegressionSubjectParam  sParm = (AnovaRegressionSubjectParam ) other;

      // The names are compared with == and the levels with object.Equals, so either level may be
      // null. The encoding and the regression values are not compared.
      return ( subjectNumber_ == sParm.SubjectNumber &&
        factorName_ == sParm.factorName_ && 
        object.Equals( factorLevel_, sParm.factorLevel_ ) );
    }

    /// <summary>
    /// Gets the hash code for this object.
    /// </summary>
    public override int GetHashCode()
    {
      // This adds the subject number to the factor hash. Int addition wraps in the default
      // unchecked context instead of throwing.
      return base.GetHashCode() + subjectNumber_;
    }

    #endregion // Object Overrides

    #region ICloneable Members

    /// <summary>
    /// Anova regression subject parameter clone method.
    /// </summary>
    public new object Clone()
    {
      AnovaRegressionSubjectParam newP = new AnovaRegressionSubjectParam();
      newP.paramIndex_  = paramIndex_;
      newP.parameterValue_ = parameterValue_;
      newP.degreesOfFreedom_ = degreesOfFreedom_;
      newP.modelVariance_ = modelVariance_;
      newP.parameterVariance_ = parameterVariance_;
      newP.sumOfSquares_ = sumOfSquares_;
      newP.factorName_ = factorName_;
      newP.factorLevel_ = factorLevel_;
      newP.encoding_ = encoding_;
      newP.subjectNumber_ = subjectNumber_;
      return newP;
    }

    #endregion // ICloneable Members
    
    /// <summary>
    /// String representation of an anova subject regression parameter.
    /// </summary>
    public override string ToString()
    {
      // The subject number is printed before the inherited summary.
      return "Subject Number: " + subjectNumber_ + Environment.NewLine + 
             base.ToString();
    }

    #region Private Fields
    private int subjectNumber_;
    #endregion
  }
}
