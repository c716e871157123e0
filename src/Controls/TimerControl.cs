/*
 * Binds a timer model from the shared data store to a number box and a unit dropdown. The
 * constructor fetches the model, builds the controls and then fills them from it. Each control's
 * change handler writes its value back into the model and recomputes the model's validity flag.
 */
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PD2015.Controls
{
    public partial class TimerControl : UserControl
    {
        private TimerModel _timerModel;
        private DataStore DataStore
        {
            get { return DataStore.Instance; }
        }
        public TimerControl()
        {
            // The store's current model must be a TimerModel, or this cast throws.
            _timerModel = (TimerModel)DataStore.CurrentModel;
            InitializeComponent();
            SetUpUI();
        }

        public void SetUpUI()
        {
            cbPendTimeUnit.Items.AddRange(Enum.GetNames(typeof(TimerUnits)));
            // Assigning the value raises ValueChanged, so the model is revalidated during setup.
            NumPendTimeValue.Value = _timerModel.TimeValue;
            if (!String.IsNullOrEmpty(_timerModel.TimeUnit)) cbPendTimeUnit.SelectedItem = _timerModel.TimeUnit;
            else cbPendTimeUnit.SelectedItem = TimerUnits.Minutes.ToString();
        }

        private void cbPendTimeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            _timerModel.TimeUnit = cbPendTimeUnit.SelectedItem.ToString();
            ValidateModel();
        }

        private void NumPendTimeValue_ValueChanged(object sender, EventArgs e)
        {
            _timerModel.TimeValue = NumPendTimeValue.Value;
            ValidateModel();
        }

        private void ValidateModel()
        {
            // For example, 0 Minutes is invalid, while 5 Minutes is valid.
            _timerModel.Isvalid = !String.IsNullOrEmpty(_timerModel.TimeUnit) && _timerModel.TimeValue > 0; 
        }
    }
}
