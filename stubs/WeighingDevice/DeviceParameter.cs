// Stand-in for the weighing transmitter: one parameter as the simulated device holds it.
using CustomScreenInterface;

namespace WeighingDevice
{
    /// <summary>
    /// A device parameter; all values are strings, as the host passes them.
    /// </summary>
    public class DeviceParameter : IParameter
    {
        public string ParameterAccess { get; set; }
        public string ParameterAllowedValues { get; set; }
        public string ParameterChoices { get; set; }
        public string ParameterCurrentValue { get; set; }
        public string ParameterDefaultDataType { get; set; }
        public string ParameterDefaultValue { get; set; }
        public string ParameterDescription { get; set; }
        public string ParameterHighLimit { get; set; }
        public string ParameterID { get; set; }
        public string ParameterIsModified { get; set; }
        public string ParameterLabel { get; set; }
        public string ParameterLowLimit { get; set; }
        public string ParameterUnitScaling { get; set; }
        public string ParentParameterID { get; set; }
        public string IsEditable { get; set; }

        public void Initialize(string id, string parentID, string label, string description, string curVal, string defaultVal, string allowedVals, string lowLimit, string highLimit, string unitScaling, string dataType, string access, string isModified, string choices)
        {
            ParameterID = id;
            ParentParameterID = parentID;
            ParameterLabel = label;
            ParameterDescription = description;
            ParameterCurrentValue = curVal;
            ParameterDefaultValue = defaultVal;
            ParameterAllowedValues = allowedVals;
            ParameterLowLimit = lowLimit;
            ParameterHighLimit = highLimit;
            ParameterUnitScaling = unitScaling;
            ParameterDefaultDataType = dataType;
            ParameterAccess = access;
            ParameterIsModified = isModified;
            ParameterChoices = choices;
        }

        public void Initialize(IParameter parameter)
        {
            Initialize(parameter.ParameterID, parameter.ParentParameterID, parameter.ParameterLabel, parameter.ParameterDescription, parameter.ParameterCurrentValue, parameter.ParameterDefaultValue, parameter.ParameterAllowedValues, parameter.ParameterLowLimit, parameter.ParameterHighLimit, parameter.ParameterUnitScaling, parameter.ParameterDefaultDataType, parameter.ParameterAccess, parameter.ParameterIsModified, parameter.ParameterChoices);
            IsEditable = parameter.IsEditable;
        }
    }
}
