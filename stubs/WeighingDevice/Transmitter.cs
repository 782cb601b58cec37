// Stand-in for the weighing transmitter: parameters from a data file, the command and response
// registers, and a factory measurement that follows the last acquisition.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CustomScreenInterface;

namespace WeighingDevice
{
    /// <summary>
    /// A simulated weighing transmitter.
    /// </summary>
    public class Transmitter
    {
        public const string CommandID = "50001";
        public const string ResponseID = "50002";
        public const string FactoryMeasurementID = "PFParameterID";

        private readonly Dictionary<string, DeviceParameter> parameters = new Dictionary<string, DeviceParameter>();

        /// <summary>
        /// Reads of the response register left before a written command is done.
        /// </summary>
        private int readsToDone;

        /// <summary>
        /// Loads the parameters from a data file of lines
        /// "ID;value;low;high;choices;data type;unit scaling;editable"; lines starting with # are
        /// comments.
        /// </summary>
        public Transmitter(string dataFile)
        {
            Connected = true;
            foreach (string line in File.ReadAllLines(dataFile))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split(';');
                DeviceParameter parameter = new DeviceParameter();
                parameter.Initialize(fields[0], "", fields[0], "", fields[1], fields[1], "", fields[2], fields[3], fields[6], fields[5], "ReadWrite", "false", fields[4]);
                parameter.IsEditable = fields[7];
                parameters[parameter.ParameterID] = parameter;
            }
        }

        /// <summary>
        /// While false, every read answers an empty list.
        /// </summary>
        public bool Connected { get; set; }

        /// <summary>
        /// Copies of the asked parameters that the device holds. Reading the response register
        /// moves a running command on: 1 (executing) at the first read, 2 (done) at the next.
        /// </summary>
        public List<IParameter> Read(List<string> parameterIDs)
        {
            List<IParameter> answer = new List<IParameter>();
            if (!Connected)
            {
                return answer;
            }
            foreach (string id in parameterIDs)
            {
                DeviceParameter parameter;
                if (!parameters.TryGetValue(id, out parameter))
                {
                    continue;
                }
                if (id == ResponseID && readsToDone > 0)
                {
                    readsToDone--;
                    parameter.ParameterCurrentValue = readsToDone > 0 ? "1" : "2";
                }
                DeviceParameter copy = new DeviceParameter();
                copy.Initialize(parameter);
                answer.Add(copy);
            }
            return answer;
        }

        /// <summary>
        /// Stores the values, or refuses the whole write when a numeric value lies outside its
        /// parameter's numeric limits.
        /// </summary>
        public bool Write(List<IParameter> written)
        {
            foreach (IParameter parameter in written)
            {
                DeviceParameter own;
                decimal value, low, high;
                if (parameters.TryGetValue(parameter.ParameterID, out own)
                    && TryNumber(parameter.ParameterCurrentValue, out value) && TryNumber(own.ParameterLowLimit, out low) && TryNumber(own.ParameterHighLimit, out high)
                    && (value < low || value > high))
                {
                    return false;
                }
            }
            foreach (IParameter parameter in written)
            {
                if (parameters.ContainsKey(parameter.ParameterID))
                {
                    parameters[parameter.ParameterID].ParameterCurrentValue = parameter.ParameterCurrentValue.Trim();
                }
                if (parameter.ParameterID == CommandID)
                {
                    RunCommand(parameter.ParameterCurrentValue.Trim());
                }
            }
            return true;
        }

        /// <summary>
        /// Reset (0) and cancel (214) make the response 0; any other command starts executing and
        /// sets the factory measurement from what it acquires.
        /// </summary>
        private void RunCommand(string code)
        {
            if (code == "0" || code == "214")
            {
                readsToDone = 0;
                parameters[ResponseID].ParameterCurrentValue = "0";
                return;
            }
            readsToDone = 2;
            string load = null;
            switch (code)
            {
                case "216":
                case "218":
                    load = "0";
                    break;
                case "219":
                case "228":
                    load = parameters["P_CalibrationLoad1_ID"].ParameterCurrentValue;
                    break;
                case "220":
                    load = parameters["P_CalibrationLoad2_ID"].ParameterCurrentValue;
                    break;
                case "221":
                    load = parameters["P_CalibrationLoad3_ID"].ParameterCurrentValue;
                    break;
            }
            if (load != null)
            {
                parameters[FactoryMeasurementID].ParameterCurrentValue = load;
            }
        }

        private static bool TryNumber(string text, out decimal number)
        {
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number);
        }
    }
}
