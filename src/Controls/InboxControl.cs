/*
 * Edits the inbox model held by the shared DataStore: its name, alias, and how the inbox is
 * assigned (not at all, by process field, by system variable id or by user). When a connection
 * string is set, the constructor loads system variables and users in parallel. SetupUi then fills
 * the inputs from the model while _isInitializing keeps the loaded assignment value from being
 * cleared. After that, each input's handler writes back to InboxData and recomputes Isvalid, and
 * the assignment handlers also store the model into DataStore.CurrentModel.
 */
namespace PD2015.Controls
{
    using PD2015.Models;
    using PD2015.Models.DatabaseModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class InboxControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Filled once in the constructor; tbAssignedUser_TextChanged searches it to turn a typed
        /// display name back into a user name.
        /// </summary>
        private List<AtUser> _users = new List<AtUser>();

        /// <summary>
        /// InboxData is read from this singleton's CurrentModel, and UpdateDataStoreModel writes it
        /// back.
        /// </summary>
        private PD2015.Helpers.DataStore DataStore => PD2015.Helpers.DataStore.Instance;

        public InboxModel InboxData { get; private set; }
        /// <summary>
        /// True while SetupUi fills the controls, so radio-button events raised then keep the
        /// stored AssignmentValue instead of clearing it.
        /// </summary>
        private bool _isInitializing = true;

        public InboxControl()
        {
            // The cast throws if CurrentModel holds another model type. It is assigned before
            // InitializeComponent because every handler wired there reads InboxData.
            InboxData = (InboxModel)DataStore.CurrentModel;
            InitializeComponent();
            _isInitializing = true;

            List<UserSystemVariable> models = new List<UserSystemVariable>();
            List<ProcessField> fields = new List<ProcessField>();

            // With no connection string the lists stay empty, so both combos and the auto-complete
            // source are left without items; process fields are taken from DataStore only on this
            // branch.
            if (!string.IsNullOrEmpty(DataStore.ConnectionString))
            {
                var systemVariablesTask = Task.Run(() => UserSystemVariable.GetAllATUserSystemVariables(DataStore.ConnectionString));
                var usersTask = Task.Run<List<AtUser>>(() => AtUser.GetAllATUsers(DataStore.ConnectionString));

                // Blocks the UI thread until both queries finish; an exception from either query
                // is rethrown here by Wait as an AggregateException.
                Task.WhenAll(systemVariablesTask, usersTask).Wait();

                models = systemVariablesTask.Result;
                fields = DataStore.CurrentProcessFields;
                _users = usersTask.Result;
            }

            SetupUi(
                (InboxModel)DataStore.CurrentModel,
                models,
                fields,
                _users);

            _isInitializing = false;
        }

        private void SetupUi(InboxModel inboxModel, List<UserSystemVariable> userSystemVariables, List<ProcessField> processFields, List<AtUser> users)
        {
            // MaxLength only limits typing; text set from code is trimmed to 32 by the TextChanged
            // handlers instead.
            tbInboxInboxName.MaxLength = 32;
            tbInboxAlias.MaxLength = 32;

            // Setting Text fires the TextChanged handlers, which write the value back into
            // InboxData, cut to 32 characters if longer.
            tbInboxInboxName.Text = inboxModel.InboxName;
            tbInboxAlias.Text = inboxModel.InboxAlias;

            cbInboxProcessFields.Items.Clear();
            foreach (var field in processFields)
            {
                cbInboxProcessFields.Items.Add(field);
            }

            cbSystemVariable.Items.Clear();
            foreach (var v in userSystemVariables)
            {
                cbSystemVariable.Items.Add(v);
            }

            tbAssignedUser.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            tbAssignedUser.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;

            var customDataSource = new System.Windows.Forms.AutoCompleteStringCollection();
            // Auto-complete offers display names; tbAssignedUser_TextChanged maps the chosen name
            // back to a UserName.
            customDataSource.AddRange(users.Select(user => user.DisplayName).ToArray());
            tbAssignedUser.AutoCompleteCustomSource = customDataSource;


            // Checking a button here fires AssignmentTypeRadioButton_CheckedChanged; because
            // _isInitializing is still true, the loaded AssignmentValue survives.
            SetRadioButtonsFromAssignmentType();

            // Selecting an item here fires the selection handlers, which rewrite AssignmentValue
            // from the selected item.
            SelectComboboxValueBasedOnAssignment(inboxModel, processFields, userSystemVariables, users);

            UpdateControlsEnabledState();
            UpdateSaveButtonState();
        }

        private void SetRadioButtonsFromAssignmentType()
        {
            rbInboxNotAssigned.Checked = InboxData.AssignmentType == PD2015.Enums.AssignmentType.NoneSelected;
            rbInboxProcessFiled.Checked = InboxData.AssignmentType == PD2015.Enums.AssignmentType.FolderField;
            rbInboxSysVariable.Checked = InboxData.AssignmentType == PD2015.Enums.AssignmentType.SystemVariable;
            rbInboxAssignedUser.Checked = InboxData.AssignmentType == PD2015.Enums.AssignmentType.AssignedName;
        }

        private void SelectComboboxValueBasedOnAssignment(InboxModel model, List<ProcessField> processFields, List<UserSystemVariable> variables, List<AtUser> users)
        {
            // An empty value leaves every picker unselected, which also covers the NoneSelected
            // case.
            if (string.IsNullOrEmpty(model.AssignmentValue))
            {
                return;
            }

            switch (model.AssignmentType)
            {
                case PD2015.Enums.AssignmentType.FolderField:
                    // Process fields match by Name, system variables by numeric Id stored as text
                    // (for example "12" selects the variable with Id 12), and users by UserName
                    // while the box shows their DisplayName.
                    var processField = processFields.Find(f => f.Name == model.AssignmentValue);
                    if (processField != null)
                    {
                        cbInboxProcessFields.SelectedItem = processField;
                    }
                    break;
                case PD2015.Enums.AssignmentType.SystemVariable:
                    if (int.TryParse(model.AssignmentValue, out int varId))
                    {
                        var systemVariable = variables.Find(v => v.Id == varId);
                        if (systemVariable != null)
                        {
                            cbSystemVariable.SelectedItem = systemVariable;
                        }
                    }
                    break;
                case PD2015.Enums.AssignmentType.AssignedName:
                    var user = users.Find(u => u.UserName == model.AssignmentValue);
                    if (user != null)
                    {
                        tbAssignedUser.Text = user.DisplayName;
                    }
                    break;
                default:
                    break;
            }
        }

        private void UpdateControlsEnabledState()
        {
            cbInboxProcessFields.Enabled = InboxData.AssignmentType == PD2015.Enums.AssignmentType.FolderField;
            cbSystemVariable.Enabled = InboxData.AssignmentType == PD2015.Enums.AssignmentType.SystemVariable;
            tbAssignedUser.Enabled = InboxData.AssignmentType == PD2015.Enums.AssignmentType.AssignedName;
        }

        private void UpdateSaveButtonState()
        {
            // Valid when nothing is assigned, or when a type is chosen and a value is set. For
            // example, SystemVariable with an empty value gives false, while NoneSelected with an
            // empty value gives true.
            bool isValid = !(InboxData.AssignmentType != PD2015.Enums.AssignmentType.NoneSelected && string.IsNullOrEmpty(InboxData.AssignmentValue));
            InboxData.Isvalid = isValid;
        }

        private void UpdateDataStoreModel()
        {
            DataStore.CurrentModel = InboxData;
        }

        private void tbInboxInboxName_TextChanged(object sender, System.EventArgs e)
        {
            // Trims text longer than 32 characters, which MaxLength does not block when it is set
            // in code, then moves the caret to the end.
            if (tbInboxInboxName.Text.Length > 32)
            {
                tbInboxInboxName.Text = tbInboxInboxName.Text.Substring(0, 32);
                tbInboxInboxName.SelectionStart = tbInboxInboxName.Text.Length;
            }

            InboxData.InboxName = tbInboxInboxName.Text;
        }

        private void tbInboxAlias_TextChanged(object sender, System.EventArgs e)
        {
            if (tbInboxAlias.Text.Length > 32)
            {
                tbInboxAlias.Text = tbInboxAlias.Text.Substring(0, 32);
                tbInboxAlias.SelectionStart = tbInboxAlias.Text.Length;
            }

            InboxData.InboxAlias = tbInboxAlias.Text;
        }

        private void AssignmentTypeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            var radioButton = sender as System.Windows.Forms.RadioButton;
            // Unchecking a button also raises CheckedChanged; only the newly checked button
            // changes the type, but the enabled and valid states are refreshed in both cases.
            if (radioButton != null && radioButton.Checked)
            {
                var prevType = InboxData.AssignmentType;

                if (radioButton == rbInboxProcessFiled)
                {
                    InboxData.AssignmentType = PD2015.Enums.AssignmentType.FolderField;
                }
                else if (radioButton == rbInboxSysVariable)
                {
                    InboxData.AssignmentType = PD2015.Enums.AssignmentType.SystemVariable;
                }
                else if (radioButton == rbInboxAssignedUser)
                {
                    InboxData.AssignmentType = PD2015.Enums.AssignmentType.AssignedName;
                }
                else if (radioButton == rbInboxNotAssigned)
                {
                    InboxData.AssignmentType = PD2015.Enums.AssignmentType.NoneSelected;
                }

                // Clearing the pickers fires their handlers: the combo handlers ignore a null
                // selection, and tbAssignedUser's handler, if its text changed, sets the value
                // empty again and stores the model.
                if (!_isInitializing && prevType != InboxData.AssignmentType)
                {
                    InboxData.AssignmentValue = string.Empty;
                    cbInboxProcessFields.SelectedIndex = -1;
                    cbSystemVariable.SelectedIndex = -1;
                    tbAssignedUser.Text = string.Empty;
                }

                UpdateDataStoreModel();
            }

            UpdateControlsEnabledState();
            UpdateSaveButtonState();
        }

        private void inboxProcessFields_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A cleared selection (index -1) leaves AssignmentValue as it was; clearing on a type
            // switch is done by the radio handler.
            if (cbInboxProcessFields.SelectedItem != null)
            {
                var selectedField = (ProcessField)cbInboxProcessFields.SelectedItem;
                InboxData.AssignmentValue = selectedField.Name;
                UpdateSaveButtonState();
                UpdateDataStoreModel();
            }
        }

        private void cbSystemVariable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbSystemVariable.SelectedItem != null)
            {
                var selectedVariable = (UserSystemVariable)cbSystemVariable.SelectedItem;
                // Stored as the Id in decimal text, which SelectComboboxValueBasedOnAssignment
                // reads back with int.TryParse.
                InboxData.AssignmentValue = selectedVariable.Id.ToString();
                UpdateSaveButtonState();
                UpdateDataStoreModel();
            }
        }

        private void tbAssignedUser_TextChanged(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbAssignedUser.Text))
            {
                // Only an exact display-name match counts. Partial typing gives an empty value, so
                // an AssignedName inbox stays invalid until a full name is entered, and duplicate
                // display names resolve to the first matching user in _users.
                var selectedUser = _users.FirstOrDefault(u => u.DisplayName == tbAssignedUser.Text);
                if (selectedUser != null)
                {
                    InboxData.AssignmentValue = selectedUser.UserName;
                }
                else
                {
                    InboxData.AssignmentValue = string.Empty;
                }
            }
            else
            {
                InboxData.AssignmentValue = string.Empty;
            }

            UpdateSaveButtonState();
            UpdateDataStoreModel();
        }
    }
}
