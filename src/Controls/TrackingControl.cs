using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using PD2015.Constants;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015.Controls
{
    /// <summary>
    /// Control for managing tracking-related inputs and operations.
    /// </summary>
    public partial class TrackingControl : UserControl
    {
        #region Fields

        private readonly DataStore _dataStore = DataStore.Instance;
        private readonly Color _placeholderColor = Color.DarkGray;
        private readonly Color _normalTextColor = SystemColors.WindowText;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackingControl"/> class.
        /// Sets up the data based on the current model and configures the UI.
        /// </summary>
        public TrackingControl()
        {
            var trackingInfo = _dataStore.CurrentModel.TrackingInfo;

            InitializeComponent();
            InternalTrackingEnabledCheckBox.Checked = trackingInfo.Enabled;
            InternalTrackingDescriptionTextBox.Text = trackingInfo.Description;
            UserRichTextBox.MaxLength = ShapeLimits.TrackingLength;
            ActionRichTextBox.MaxLength = ShapeLimits.TrackingLength;
            InternalTrackingDescriptionTextBox.MaxLength = ShapeLimits.TrackingLength;

            // An empty User is filled with the default variable both in the box and in the model.
            // The model therefore never keeps an empty User, even though the placeholder colour
            // stops TextChanged from storing it.
            if (string.IsNullOrEmpty(trackingInfo.User))
            {
                UserRichTextBox.Text = "{{lastactionuserdisplayname}}";
                trackingInfo.User = "{{lastactionuserdisplayname}}";
                UserRichTextBox.ForeColor = _placeholderColor;
            }
            else
            {
                UserRichTextBox.Text = trackingInfo.User;
                UserRichTextBox.ForeColor = _normalTextColor;
            }

            if (string.IsNullOrEmpty(trackingInfo.Action))
            {
                ActionRichTextBox.Text = "{{lastaction}}";
                trackingInfo.Action = "{{lastaction}}";
                ActionRichTextBox.ForeColor = _placeholderColor;
            }
            else
            {
                ActionRichTextBox.Text = trackingInfo.Action;
                ActionRichTextBox.ForeColor = _normalTextColor;
            }

            MessageRichTextBox.Text = trackingInfo.Message;

            // Highlight bracketed segments for better user visibility
            HighlightBracedText(UserRichTextBox);
            HighlightBracedText(ActionRichTextBox);
            HighlightBracedText(MessageRichTextBox);

            SetInternalControlsState();
            SetupEvents();
        }

        #endregion

        #region Event Wiring

        /// <summary>
        /// Attaches event handlers for all relevant controls.
        /// </summary>
        private void SetupEvents()
        {
            // Checkbox for enabling internal tracking
            InternalTrackingEnabledCheckBox.CheckedChanged += InternalTrackingEnabledCheckBoxCheckedChanged;

            // RichTextBox events
            UserRichTextBox.Enter += UserRichTextBox_Enter;
            UserRichTextBox.Leave += UserRichTextBox_Leave;
            UserRichTextBox.TextChanged += UserRichTextBox_TextChanged;

            ActionRichTextBox.Enter += ActionRichTextBox_Enter;
            ActionRichTextBox.Leave += ActionRichTextBox_Leave;
            ActionRichTextBox.TextChanged += ActionRichTextBox_TextChanged;

            MessageRichTextBox.TextChanged += MessageRichTextBox_TextChanged;

            // Validation link events
            ValidateUserLinkLabel.LinkClicked += ValidateUserLinkLabel_LinkClicked;
            ValidateActionLinkLabel.LinkClicked += ValidateActionLinkLabel_LinkClicked;
            ValidateMessageLinkLabel.LinkClicked += ValidateMessageLinkLabel_LinkClicked;

            InternalTrackingDescriptionTextBox.TextChanged += InternalTrackingDescriptionTextBoxTextChanged;
        }

        #endregion

        #region Text Box TextChanged Logic

        /// <summary>
        /// If user changes the description text, we may need to cut off if exceeding max length.
        /// Then store the updated text in `_dataStore.CurrentModel.TrackingInfo.Description`.
        /// </summary>
        private void InternalTrackingDescriptionTextBoxTextChanged(object sender, EventArgs e)
        {
            // Text that is too long is cut to MaxLength, and the caret moves to the end. Setting
            // Text raises TextChanged again, but the second pass finds the length within bounds,
            // so it stops there.
            if (InternalTrackingDescriptionTextBox.TextLength > InternalTrackingDescriptionTextBox.MaxLength)
            {
                InternalTrackingDescriptionTextBox.Text = InternalTrackingDescriptionTextBox.Text.Substring(
                    0,
                    InternalTrackingDescriptionTextBox.MaxLength);
                InternalTrackingDescriptionTextBox.SelectionStart = InternalTrackingDescriptionTextBox.TextLength;
            }

            _dataStore.CurrentModel.TrackingInfo.Description = InternalTrackingDescriptionTextBox.Text;
        }

        /// <summary>
        /// For the 'User' RichTextBox. If exceeding max length, cut off. 
        /// If the placeholder is not active, store updated text in the data model.
        /// </summary>
        private void UserRichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (UserRichTextBox.TextLength > UserRichTextBox.MaxLength)
            {
                // Text that is too long is cut to MaxLength, and the caret moves to the end.
                // Setting Text re-enters this handler once, with the length now in range.
                UserRichTextBox.Text = UserRichTextBox.Text.Substring(0, UserRichTextBox.MaxLength);
                UserRichTextBox.SelectionStart = UserRichTextBox.TextLength;
            }

            // Text shown in the placeholder colour is not copied into the model. The default
            // variable written by the constructor or by Leave stays there instead.
            if (UserRichTextBox.ForeColor != _placeholderColor)
            {
                _dataStore.CurrentModel.TrackingInfo.User = UserRichTextBox.Text;
            }

            HighlightBracedText(UserRichTextBox);
        }

        /// <summary>
        /// For the 'Action' RichTextBox. Similar logic as the 'User' RichTextBox.
        /// </summary>
        private void ActionRichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ActionRichTextBox.TextLength > ActionRichTextBox.MaxLength)
            {
                ActionRichTextBox.Text = ActionRichTextBox.Text.Substring(0, ActionRichTextBox.MaxLength);
                ActionRichTextBox.SelectionStart = ActionRichTextBox.TextLength;
            }

            if (ActionRichTextBox.ForeColor != _placeholderColor)
            {
                _dataStore.CurrentModel.TrackingInfo.Action = ActionRichTextBox.Text;
            }

            HighlightBracedText(ActionRichTextBox);
        }

        /// <summary>
        /// For the 'Message' RichTextBox.
        /// </summary>
        private void MessageRichTextBox_TextChanged(object sender, EventArgs e)
        {
            _dataStore.CurrentModel.TrackingInfo.Message = MessageRichTextBox.Text;
        }

        #endregion

        #region Enable Tracking (Internal)

        /// <summary>
        /// Toggles the "enabled" tracking setting in the data store.
        /// </summary>
        private void InternalTrackingEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            _dataStore.CurrentModel.TrackingInfo.Enabled = InternalTrackingEnabledCheckBox.Checked;
            SetInternalControlsState();
        }

        /// <summary>
        /// Enables or disables the internal tracking textboxes (description, user, action, message)
        /// based on the <see cref="InternalTrackingEnabledCheckBox"/>.
        /// </summary>
        private void SetInternalControlsState()
        {
            bool enabled = InternalTrackingEnabledCheckBox.Checked;
            InternalTrackingDescriptionTextBox.Enabled = enabled;
            UserRichTextBox.Enabled = enabled;
            ActionRichTextBox.Enabled = enabled;
            MessageRichTextBox.Enabled = enabled;
        }

        #endregion

        #region Enable Tracking (External)

        /// <summary>
        /// When the user or action box gets focus, if they see the default placeholder text,
        /// we clear it and set normal text color.
        /// </summary>
        private void UserRichTextBox_Enter(object sender, EventArgs e)
        {
            // The box is cleared on entry only when it shows the default in the placeholder
            // colour. A value the user typed that equals the default keeps the normal colour and
            // is left alone.
            if (UserRichTextBox.ForeColor == _placeholderColor
                && UserRichTextBox.Text == "{{lastactionuserdisplayname}}")
            {
                UserRichTextBox.Text = string.Empty;
                UserRichTextBox.ForeColor = _normalTextColor;
            }
        }

        private void UserRichTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box blank or with only whitespace puts the default back in the
            // placeholder colour. Because of the colour check in TextChanged, the blank text is
            // not kept in the model.
            if (string.IsNullOrWhiteSpace(UserRichTextBox.Text))
            {
                UserRichTextBox.Text = "{{lastactionuserdisplayname}}";
                UserRichTextBox.ForeColor = _placeholderColor;
            }
        }

        private void ActionRichTextBox_Enter(object sender, EventArgs e)
        {
            if (ActionRichTextBox.ForeColor == _placeholderColor
                && ActionRichTextBox.Text == "{{lastaction}}")
            {
                ActionRichTextBox.Text = string.Empty;
                ActionRichTextBox.ForeColor = _normalTextColor;
            }
        }

        private void ActionRichTextBox_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(ActionRichTextBox.Text))
            {
                ActionRichTextBox.Text = "{{lastaction}}";
                ActionRichTextBox.ForeColor = _placeholderColor;
            }
        }

        #endregion

        #region HighlightBracedText

        /// <summary>
        /// Scans for `{{VariableName}}` patterns in the text box.
        /// If they match known PDVariables, highlight in green; otherwise red.
        /// </summary>
        private void HighlightBracedText(RichTextBox richTextBox)
        {
            var variableSet = PDVariables.VariablesArray;

            // Store caret info so we can restore later
            int originalSelectionStart = richTextBox.SelectionStart;
            int originalSelectionLength = richTextBox.SelectionLength;

            // Reset formatting
            richTextBox.SelectAll();
            richTextBox.SelectionColor = _normalTextColor;

            // Regex for { { ... } }
            var pattern = @"\{\{([^}]+)\}\}";
            var matches = Regex.Matches(richTextBox.Text, pattern);

            foreach (Match match in matches)
            {
                // e.g. "MyVar" from "{{MyVar}}"
                var variableName = match.Groups[1].Value.Trim();
                var matchesKnownVariable = variableSet.Contains(variableName.ToLowerInvariant());

                richTextBox.Select(match.Index, match.Length);
                richTextBox.SelectionColor = matchesKnownVariable ? Highlights.validColor : Highlights.invalidColor;
            }

            // Restore original caret
            richTextBox.Select(originalSelectionStart, originalSelectionLength);
            richTextBox.SelectionColor = _normalTextColor;
        }

        private void ValidateUserLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighlightBracedText(UserRichTextBox);
        }

        private void ValidateActionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighlightBracedText(ActionRichTextBox);
        }

        private void ValidateMessageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighlightBracedText(MessageRichTextBox);
        }

        #endregion

        #region Custom Tracking

        /// <summary>
        /// The custom-tracking list: templates of type Tracking, kept in
        /// <see cref="Tracking.CustomTrackingEvents"/> and switched on by
        /// <see cref="Tracking.CustomTrackingEnabled"/>.
        /// </summary>
        private class CustomTrackingListControl : TemplateListControl
        {
            private static Tracking TrackingInfo => DataStore.Instance.CurrentModel.TrackingInfo;

            public CustomTrackingListControl()
                : base(ATTemplateType.Tracking, TrackingInfo.CustomTrackingEvents, "Enable Custom Tracking",
                    TrackingInfo.CustomTrackingEnabled)
            {
            }

            protected override void StoreItems(List<CustomTrackingEvent> items)
            {
                TrackingInfo.CustomTrackingEvents = items;
            }

            protected override void StoreEnabled(bool enabled)
            {
                TrackingInfo.CustomTrackingEnabled = enabled;
            }
        }

        #endregion
    }
}
