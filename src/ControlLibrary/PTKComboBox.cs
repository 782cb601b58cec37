/*
 * Presents a parameter as a combo box whose entries come either from a numeric range between the
 * low and high limits or from a braced key/value choice string, and writes the selection back into
 * that parameter. A caller attaches the parameter, which registers both it and this control in the
 * shared global collection. It then calls UpdateUI to copy data in and build the bound list, and
 * UpdateParameter later pushes the selected value out. For editable parameters, leaving the box
 * runs CheckLimits, which may add typed text as a new entry, and restores previousIndex when the
 * text is rejected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CustomScreenInterface;
using CalibrationControlLib.Helper;


namespace CalibrationControlLib.ControlLibrary
{
    internal class PTKComboBox : ComboBox, ICustomControl
    {
        #region Variables

        /// <summary>
        /// Last index accepted by the focus-loss check or chosen when the choice-string list was
        /// built; the range-based list leaves it untouched.
        /// </summary>
        private int previousIndex;
        #endregion

        public IParameter Parameter { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PTKComboBox()
            : base()
        {
            this.KeyDown += new KeyEventHandler(PTKComboBox_KeyDown);
            this.LostFocus += new EventHandler(PTKComboBox_LostFocus);
        }

        private void PTKComboBox_LostFocus(object sender, EventArgs e)
        {
            if (Parameter != null)
            {
                if (string.Equals(Parameter.IsEditable, "true", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Only editable parameters are checked on focus loss; rejected text snaps the
                    // selection back to the last accepted index, and accepted text makes the
                    // current index the new fallback.
                    if (!CheckLimits())
                    {
                        this.SelectedIndex = previousIndex;
                        return;
                    }
                    previousIndex = this.SelectedIndex;
                }
            }
        }
        
        /// <summary>
        /// Turns Enter into a Tab keystroke so focus leaves the box and the focus-loss check runs,
        /// as if the user had tabbed away.
        /// </summary>
        void PTKComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        #region Methods
        /// <summary>
        /// Returns true without any check when either limit isn't an integer. Otherwise the high
        /// limit caps the text length, so with a high limit of 8 nine typed characters fail, as
        /// does empty text. Accepted text is then matched against, or added to, the bound
        /// dictionary so the selection follows it.
        /// </summary>
        public bool CheckLimits()
        {
            int lowerLimit, upperLimit;
            if (int.TryParse(Parameter.ParameterLowLimit, out lowerLimit)
                && int.TryParse(Parameter.ParameterHighLimit, out upperLimit))
            {
                int length = Text.Length;
                if (length == 0 || length > upperLimit)
                    return false;

                // Requires the data source to be a BindingSource over a string dictionary, as
                // CreateChoices sets it.
                Dictionary<string, string> dictionary = (this.DataSource as BindingSource).DataSource as Dictionary<string, string>;

                // New text is stored with its trimmed form as key and the untrimmed text as value.
                // The box is then rebound to a fresh BindingSource so the entry shows up, and the
                // last index is selected as the added entry.
                if (!dictionary.ContainsKey(Text.Trim()) && !string.IsNullOrEmpty(Text.Trim()))
                {
                    //modify the datasource,add an element to the dictionary, create a new binding source for datasource property of the combo box.
                    dictionary.Add(Text.Trim(), Text);
                    this.DataSource = new BindingSource(dictionary, null);
                    this.SelectedIndex = (dictionary.Count - 1);                    
                }
                else
                {
                    // counter advances only past non-matching keys, so when key k matches it
                    // equals k; with keys A, B, C and text B the selection becomes 1.
                    int counter = 0;
                    foreach (string str in dictionary.Keys)
                    {
                        if (str.Trim().Equals(this.Text.Trim()))
                        {
                            this.SelectedIndex = counter;
                        }
                        else
                        {
                            counter++;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// These interface members return a fixed true or have empty bodies here.
        /// </summary>
        public bool DisplayConfirmationMessage()
        {
            return true;
        }

        
        public void GetScaledValue()
        {
        }


        public void RevertBackToPreviousValue()
        {
        }

        /// <summary>
        /// globalDataProvider must be set beforehand, since both registrations go through it.
        /// </summary>
        public void ExposeAsPTKControl()
        {
            globalDataProvider.globalData.Collection.AddParameterToParameterList(this.Parameter);
            globalDataProvider.globalData.Collection.AddControlToControlList(this);
        }

        public void AttachParameterToControl(IParameter parameter)
        {
            // Parameter is assigned first because the registration reads it.
            Parameter = parameter;
            ExposeAsPTKControl();
        }

        public void UpdateUI(IParameter parameter)
        {
            // Parameter must already be attached; its Initialize takes the incoming parameter
            // before the list is rebuilt from it.
            this.Parameter.Initialize(parameter);
            //Call CreateChoices
            CreateChoices();
            IsInitialized = true;
        }

        private void CreateChoices()
        {
            try
            {
                DisplayMessage("Inside CreateChoices of PTKComboBox");
                // The data source is cleared before Items, since Windows Forms does not allow
                // Items to be changed while a data source is set.
                DataSource = null;
                Items.Clear();
                string parameterChoices = (Parameter.ParameterChoices ?? string.Empty).Trim();
                // An empty choice string makes the list every integer from low to high limit
                // inclusive, with key and text alike. Low 1, high 3 and current value 2 give 1, 2,
                // 3 with index 1 selected, and an unmatched current value leaves index 0.
                // Whitespace-only choices skip this branch and then fail the brace test below.
                if (string.IsNullOrEmpty(Parameter.ParameterChoices))
                {
                    Dictionary<string, string> dictionaryItems = new Dictionary<string, string>();
                    int startRange = int.Parse(Parameter.ParameterLowLimit, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    int endRange = int.Parse(Parameter.ParameterHighLimit, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    int index = 0;
                    int counter = startRange;
                    int tempIndex = 0;
                    while (counter <= endRange)
                    {
                        dictionaryItems.Add(counter.ToString(System.Globalization.CultureInfo.InvariantCulture).Trim(), counter.ToString(System.Globalization.CultureInfo.InvariantCulture).Trim());
                        if (counter.ToString(System.Globalization.CultureInfo.InvariantCulture).Trim() == Parameter.ParameterCurrentValue.Trim())
                        {
                            index = tempIndex;
                        }
                        counter++;
                        tempIndex++;
                    }
                    DisplayMember = "Key";
                    ValueMember = "Value";
                    DataSource = new BindingSource(dictionaryItems, null);
                    SelectedIndex = index;
                }
                else
                {
                    // Choices must look like {keys}{values}, each a colon-separated list, so
                    // {Off:On}{0:1} pairs Off with 0 and On with 1. A single brace group makes
                    // choiceArray[1] throw, which the catch absorbs, and mismatched counts leave
                    // the list empty.
                    if (!parameterChoices.StartsWith("{") || !parameterChoices.EndsWith("}"))
                        return;
                    string[] choiceArray = parameterChoices.Split(new char[] { '{', '}' }, StringSplitOptions.RemoveEmptyEntries);
                    string choicesKeys = choiceArray[0];
                    string choicesValues = choiceArray[1];
                    string[] keysArray = choicesKeys.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    string[] valuesArray = choicesValues.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (keysArray.Length != valuesArray.Length)
                        return;
                    Dictionary<string, string> displayDictionary = new Dictionary<string, string>();
                    int index = 0;
                    bool foundParam = false;
                    for (int counter = 0; counter < keysArray.Length; counter++)
                    {
                        // A double hyphen in a key is shown as a colon, since a plain colon
                        // separates entries.
                        string arrayItem = keysArray[counter].Replace("--", ":");
                        // Duplicate keys make Add throw, which ends the build in the catch.
                        displayDictionary.Add(arrayItem, valuesArray[counter].Trim());                        
                        if (valuesArray[counter].Trim() == Parameter.ParameterCurrentValue.Trim())
                        {
                            index = counter;
                            foundParam = true;
                        }
                        else if (valuesArray[counter].Trim() == "μdef" && Parameter.ParameterCurrentValue.Trim()=="µdef")
                        {
                            index = counter;
                            foundParam = true;
                        }
                    }
                    // Editable parameters get a typeable box. A current value missing from the
                    // choices is appended and selected at the index one past the parsed choices.
                    // Read-only parameters get a pick-only list and stay at index 0 when nothing
                    // matches.
                    if (string.Equals(Parameter.IsEditable, "true", StringComparison.InvariantCultureIgnoreCase))
                    {
                        DropDownStyle = ComboBoxStyle.DropDown;
                        if (!foundParam)
                        {
                            displayDictionary.Add(Parameter.ParameterCurrentValue.Trim(),Parameter.ParameterCurrentValue.Trim());
                            index = keysArray.Length;
                        }
                    }
                    else
                    {
                        DropDownStyle = ComboBoxStyle.DropDownList;
                    }

                    DisplayMember = "Key";
                    ValueMember = "Value";
                    DataSource = new BindingSource(displayDictionary, null);
                    SelectedIndex = index;
                    previousIndex = index;
                }
            }
            catch (Exception e)
            {
                // Failures only reach DisplayMessage, whose body is empty, so the box can be left
                // with no items.
                DisplayMessage("Error Inside CreateChoices of PTKComboBox" + e.Message);
            }
        }
        #endregion

        #region Proerties
        /// <summary>
        /// Property is Used to get the GlobalData which was passed from Calibration Screen.
        /// </summary>
        public GlobalDataProvider globalDataProvider { get; set; }

        public bool IsInDirtyState
        {
            get;
            set;
        }

        public bool IsInitialized
        {
            get;
            set;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Left-pads the selected value with spaces up to the low limit when that limit is an
        /// integer. Low 4 and value 12 give two spaces then 12, and longer values stay as they are.
        /// Nothing is written when there is no selection.
        /// </summary>
        public void UpdateParameter()
        {
            if (SelectedValue != null)
            {
                string selectedValue = SelectedValue.ToString();
                int lowLimit;
                if(int.TryParse(Parameter.ParameterLowLimit,out lowLimit))
                {
                    int length=lowLimit-selectedValue.Length;
                    StringBuilder builder = new StringBuilder();
                    for(int i=0;i<length;i++)
                    {
                        builder.Append(" ");
                    }
                    builder.Append(selectedValue);
                    selectedValue = builder.ToString();
                }
                Parameter.ParameterCurrentValue = selectedValue;
                IsInDirtyState = false;
            }
        }
        #endregion

        private void DisplayMessage(string str)
        {
        }
    }

}
