// Stand-in for the host program's CustomScreenInterface assembly: only the members that the
// calibration screen and its host call.
namespace CustomScreenInterface
{
    /// <summary>
    /// One device parameter as the host hands it to a custom screen; every value is a string.
    /// </summary>
    public interface IParameter
    {
        string ParameterAccess { get; set; }
        string ParameterAllowedValues { get; set; }
        string ParameterChoices { get; set; }
        string ParameterCurrentValue { get; set; }
        string ParameterDefaultDataType { get; set; }
        string ParameterDefaultValue { get; set; }
        string ParameterDescription { get; set; }
        string ParameterHighLimit { get; set; }
        string ParameterID { get; set; }
        string ParameterIsModified { get; set; }
        string ParameterLabel { get; set; }
        string ParameterLowLimit { get; set; }
        string ParameterUnitScaling { get; set; }
        string ParentParameterID { get; set; }
        string IsEditable { get; set; }

        void Initialize(string id, string parentID, string label, string description, string curVal, string defaultVal, string allowedVals, string lowLimit, string highLimit, string unitScaling, string dataType, string access, string isModified, string choices);

        void Initialize(IParameter parameter);
    }
}
