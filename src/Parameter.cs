/*
 * Stores one device parameter as a set of string properties, filled in one of two ways: from
 * fourteen separate strings, which also registers the object in the global parameter collection,
 * or by copying another IParameter, which does not register. The global data provider is taken
 * from the owning screen at construction and is used only by the registering overload. Controls
 * pass incoming values to their attached parameter's single-argument Initialize, and
 * ParentCalibrationControl parses the numeric strings when scaling.
 */
using CustomScreenInterface;
using CalibrationControlLib.Helper;

namespace CalibrationControlLib
{
    /// <summary>
    /// Implementation of IParameter
    /// </summary>
    public class Parameter : IParameter
    {
        /// <summary>
        /// Implement IParametes
        /// </summary>
        public string ParameterAccess
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterAllowedValues
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterChoices
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterCurrentValue
        {
            // Held as text; a checkbox control counts any value whose lowercase form contains
            // "true" as checked and writes back "True" or "False", while a label writes its Text
            // here.
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterDefaultDataType
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterDefaultValue
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterDescription
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterHighLimit
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterID
        {
            // The key used to match incoming parameters to controls; the match is ordinal string
            // equality, so "P1" and "p1" do not match.
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterIsModified
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterLabel
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterLowLimit
        {
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParameterUnitScaling
        {
            // Parsed as an invariant-culture decimal; on a read the default, limits and current
            // value are multiplied by it, and before a write the current value is divided by it,
            // so a value of 0 makes that write throw.
            get;
            set;
        }

        /// <summary>
        ///  Implement IParametes
        /// </summary>
        public string ParentParameterID
        {
            get;
            set;
        }

        /// <summary>
        /// If the screen's GlobaldataProvider is not a GlobalDataProvider, the field stays null,
        /// and only the fourteen-argument Initialize, which uses it, then fails.
        /// </summary>
        public Parameter(ICustomScreen parentControl)
        {
            this.globalDataProvider = parentControl.GlobaldataProvider as GlobalDataProvider;
        }

        private GlobalDataProvider globalDataProvider;

        /// <summary>
        /// Parameters of IDTM Plugin (Hidden)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="parentID"></param>
        /// <param name="label"></param>
        /// <param name="description"></param>
        /// <param name="dataType"></param>
        /// <param name="access"></param>
        /// <param name="isModified"></param>
        /// <param name="choices"></param>
        /// <param name="curVal"></param>
        /// <param name="defaultVal"></param>
        /// <param name="allowedVals"></param>
        /// <param name="lowLimit"></param>
        /// <param name="highLimit"></param>
        /// <param name="unitScaling"></param>
        public void Initialize(string id, string parentID, string label, string description, string curVal, string defaultVal, string allowedVals, string lowLimit, string highLimit, string unitScaling, string dataType, string access, string isModified, string choices)
        {
            // The argument order differs from the property order: curVal is fifth, and dataType,
            // access, isModified and choices come last, so positional callers must follow the
            // signature.
            this.ParameterID = id;
            this.ParentParameterID = parentID;
            this.ParameterLabel = label;
            this.ParameterDescription = description;
            this.ParameterCurrentValue = curVal;
            this.ParameterDefaultValue = defaultVal;
            this.ParameterAllowedValues = allowedVals;
            this.ParameterLowLimit = lowLimit;
            this.ParameterHighLimit = highLimit;
            this.ParameterUnitScaling = unitScaling;
            this.ParameterChoices = choices;
            this.ParameterDefaultDataType = dataType;
            this.ParameterAccess = access;
            this.ParameterIsModified = isModified;

            // Registration comes after every property is set, so the collection receives a fully
            // populated object; this overload does not assign IsEditable, which keeps its previous
            // value.
            globalDataProvider.globalData.Collection.AddParameterToParameterList(this);


        }

        /// <summary>
        /// Parameter of IDTM plugin
        /// </summary>
        /// <param name="parameter"></param>
        public void Initialize(IParameter parameter)
        {
            // Copies all fifteen values, IsEditable included, without registering, and a null
            // source throws here. Controls use this to refresh their existing Parameter object in
            // place, so the instance already held in the collection keeps its identity.
            this.ParameterID = parameter.ParameterID;
            this.ParentParameterID = parameter.ParentParameterID;
            this.ParameterLabel = parameter.ParameterLabel;
            this.ParameterDescription = parameter.ParameterDescription;
            this.ParameterCurrentValue = parameter.ParameterCurrentValue;
            this.ParameterDefaultValue = parameter.ParameterDefaultValue;
            this.ParameterAllowedValues = parameter.ParameterAllowedValues;
            this.ParameterLowLimit = parameter.ParameterLowLimit;
            this.ParameterHighLimit = parameter.ParameterHighLimit;
            this.ParameterUnitScaling = parameter.ParameterUnitScaling;
            this.ParameterChoices = parameter.ParameterChoices;
            this.ParameterDefaultDataType = parameter.ParameterDefaultDataType;
            this.ParameterAccess = parameter.ParameterAccess;
            this.ParameterIsModified = parameter.ParameterIsModified;
            this.IsEditable = parameter.IsEditable;
        }

        /// <summary>
        /// Implement IParametes
        /// </summary>
        public string IsEditable
        {
            // A string, not a bool; only the copying Initialize assigns it.
            get;
            set;
        }
    }
}
