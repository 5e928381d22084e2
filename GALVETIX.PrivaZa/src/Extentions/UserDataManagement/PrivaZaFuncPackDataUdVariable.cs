/*
 * Abstract base for the user-data read and write functions. It creates three parameters and holds
 * the name of the global variable they target. The XmlInclude list lets XmlSerializer read and
 * write each listed subclass through this base type. The variable name is checked against the
 * configuration whenever it changes and again in Validate.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Extentions.UserDataManagement
{
  [XmlInclude(typeof(PrivaZaExtFuncSetVariable))]
  [XmlInclude(typeof(PrivaZaExtFuncGetVariable))]
  [XmlInclude(typeof(PrivaZaExtFuncReadArray))]
  [XmlInclude(typeof(PrivaZaExtFuncWriteArray))]
  [XmlInclude(typeof(PrivaZaExtFuncReadArrayVarIdx))]
  [XmlInclude(typeof(PrivaZaExtFuncWriteArrayVarIdx))]
  [XmlInclude(typeof(PrivaZaExtFuncResetStream))]
  public abstract class PrivaZaFuncPackDataUdVariable : PrivaZaFincEx
  {
    /// <summary>
    /// These constants name the three parameter slots; subclasses index Params with literals 0, 1
    /// and 2 in the same order.
    /// </summary>
    protected const int COffsetIdx = 0;
    protected const int CPackAlgorithmIdx = 1;
    protected const int CVariableIdx = 2;


    /// <summary>
    /// The name starts empty, not null, so the first comparison in the setter works before any name
    /// is assigned.
    /// </summary>
    private string m_variable = string.Empty;
    

    protected PrivaZaFuncPackDataUdVariable(SwiftExFunID funSubId) : base(funSubId, 3){}


    [XmlAttribute("Name")]
    [GlobalVariableReference]
    public virtual String Variable
    {
      get { return m_variable; }
      set
      {
        // Assigning the same name again raises neither a property change nor a validation.
        if (m_variable != value)
        {
          m_variable = value;
          OnPropertyChanged("Variable");
          OnValidated(PrivaZaValidationHelper.ValidateVariableRef(this, "Variable", m_variable));
        }
      }
    }

    public override ValidationObjectInfo Validate()
    {
      ValidationObjectInfo validationObjectInfo = base.Validate();
      // This repeats the reference check so that a stored name can be validated even if the setter
      // never ran, for example when its value equals the initial empty string.
      validationObjectInfo.NestedValidation(PrivaZaValidationHelper.ValidateVariableRef(this, "Variable", m_variable));
      return validationObjectInfo;
    }
  }
}
