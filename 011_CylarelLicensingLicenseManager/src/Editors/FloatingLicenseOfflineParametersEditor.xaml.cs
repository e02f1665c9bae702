/*
 * Edits floating-license offline validation settings that are held as a user-data string. Incoming
 * user data is parsed into ValidationParameters, falling back to monthly validation with 2 allowed
 * failures and 3 repeats. That object becomes the DataContext for bindings, and each property
 * change is written back to UserData as its string form. A day-count spinner feeds CustomInterval.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.UserDataEditor;

namespace Cylarel.Licensing.LicenseManager.Editors
{
	/// <summary>
	/// Interaction logic for FloatingLicenseOfflineParametersEditor.xaml
	/// </summary>
	public partial class FloatingLicenseOfflineParametersEditor : UserDataControl
	{
        /// <summary>
        /// Holds the parameters currently bound. They are replaced on each PreprocessUserData call,
        /// and the old instance is unsubscribed first so it stops writing UserData.
        /// </summary>
        private ValidationParameters _validationParameters;

        
		public FloatingLicenseOfflineParametersEditor()
		{
			this.InitializeComponent();
		}

        protected override void PreprocessUserData(string userData)
        {
            base.PreprocessUserData(userData);
            if(_validationParameters != null)
                _validationParameters.PropertyChanged -= OnValidationParametersPropertyChanged;

            try
            {
                // Any parse exception is swallowed and treated like no result, so unreadable user
                // data falls back to the defaults below.
                _validationParameters = ValidationParameters.Parse(userData);
            }
            catch { _validationParameters = null; }
            if (_validationParameters == null)
                _validationParameters = new ValidationParameters
                                            {
                                                ValidationIntervalType = ValidationIntervalType.Monthly,
                                                NumberOfFailureAllowed = 2,
                                                RepeatCount = 3
                                            };

            DataContext = _validationParameters;
            // Set before the PropertyChanged handler is attached, so syncing the spinner does not
            // write UserData; only whole days are shown, and any hours in the interval are not.
            DaysNumericUpDown.Value = _validationParameters.CustomInterval.Days;
            _validationParameters.PropertyChanged += OnValidationParametersPropertyChanged;
            doReplaceUserData = true;
        }

        private void OnValidationParametersPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag is off only for this assignment, so anything the base class gates on
            // doCallPreprocess is skipped for changes made by the editor itself.
            doCallPreprocess = false;
            UserData = _validationParameters.ToString();
            doCallPreprocess = true;
        }

        private void OnCustomIntervalValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
        {
            // The spinner writes only once doReplaceUserData is true, which PreprocessUserData
            // sets after parameters exist.
            if (doReplaceUserData)
            {
                // The cast truncates the spinner value, so 7.9 becomes a 7-day interval with no
                // hours.
                _validationParameters.CustomInterval = new TimeSpan((int) DaysNumericUpDown.Value, 0, 0, 0);
            }
        }
    }
}
