/*
 * Shows a settings screen whose switches and spinner start from the values held in clsStatic and
 * in the logon response, with each alert switch enabled only when that alert is allowed. Changing
 * a switch only flips a matching changed flag, and nothing is applied until the save menu item
 * runs SaveSettings. SaveSettings acts only on changed values. Auto-login is stored through
 * clsCommon.SaveCredential, order confirmation and the default order price are written to
 * clsStatic and to ob.xml, and each changed alert is sent to the server as a trading alert
 * request.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Support.V7.Widget;
using WELTEVIA.APP.Classes;
using System.Xml;
using System.IO;
using Android.Support.V7.App;

namespace WELTEVIA.APP
{
    [Activity(Theme = "@style/Theme.DesignDemo", ScreenOrientation = ScreenOrientation.Landscape)]
    public class SettingsActivity : AppCompatActivity
    {
        /// <summary>
        /// Each flag flips on every change of its switch, so it is true only after an odd number of
        /// changes, that is, when the switch differs from its starting state. An even number of
        /// changes saves or sends nothing.
        /// </summary>
        bool isAutoLoginChanged = false;
        bool isEmailAlertChanged = false;
        bool isVoiceAlertChanged = false;
        bool isSMSAlertChanged = false;
        bool isOrderConfirmAlertChanged = false;

        SwitchCompat switchAutoLoginSettings;
        SwitchCompat switchSMSSettings;
        SwitchCompat switchNotificationSettings;
        SwitchCompat switchEmailSettings;
        SwitchCompat switchOrderConfirmationAlertSettings;
        Spinner spnDefaultOrderPriceSettings;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                SetContentView(Resource.Layout.Settings);

                Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.SettingstoolBar);
                SetSupportActionBar(toolbar);
                switchAutoLoginSettings = FindViewById<SwitchCompat>(Resource.Id.switchAutoLoginSettings);
                // Each Checked value is set before its CheckedChange handler is attached, so
                // loading the starting state does not flip the changed flags.
                switchAutoLoginSettings.Checked = clsStatic.isAutoLogin;
                switchAutoLoginSettings.CheckedChange += SwitchAutoLoginSettings_CheckedChange;
                switchSMSSettings = FindViewById<SwitchCompat>(Resource.Id.switchSMSSettings);
                switchSMSSettings.Checked = clsStatic.objLogonResponseClient.bIsSmsAlertOn;
                switchSMSSettings.CheckedChange += SwitchSMSSettings_CheckedChange;
                // Enabled comes from the logon response's allowed flag; a disabled switch still
                // shows the current on/off state.
                switchSMSSettings.Enabled = clsStatic.objLogonResponseClient.bIsSmsAlertAllowed;
                switchNotificationSettings = FindViewById<SwitchCompat>(Resource.Id.switchNotificationSettings);
                switchNotificationSettings.Checked = clsStatic.objLogonResponseClient.bIsVoiceAlertOn;
                switchNotificationSettings.CheckedChange += SwitchNotificationSettings_CheckedChange;
                switchNotificationSettings.Enabled = clsStatic.objLogonResponseClient.bIsVoiceAlertAllowed;
                switchEmailSettings = FindViewById<SwitchCompat>(Resource.Id.switchEmailSettings);
                switchEmailSettings.Checked = clsStatic.objLogonResponseClient.bIsEmailAlertOn;
                switchEmailSettings.CheckedChange += SwitchEmailSettings_CheckedChange;
                switchEmailSettings.Enabled = clsStatic.objLogonResponseClient.bIsEmailAlertAllowed;
                switchOrderConfirmationAlertSettings = FindViewById<SwitchCompat>(Resource.Id.switchOrderConfirmationAlertSettings);
                switchOrderConfirmationAlertSettings.Checked = clsStatic.IsOrderCofirmationRequired;
                switchOrderConfirmationAlertSettings.CheckedChange += SwitchOrderConfirmationAlertSettings_CheckedChange;
                spnDefaultOrderPriceSettings = FindViewById<Spinner>(Resource.Id.spnDefaultOrderPriceSettings);
                // Selection 0 is taken as "Limit" and 1 as anything else. The spinner has no
                // changed flag, because SaveSettings compares its selected text with
                // clsStatic.DefaultOrderPrice directly.
                if (clsStatic.DefaultOrderPrice == "Limit")
                {
                    spnDefaultOrderPriceSettings.SetSelection(0);
                }
                else
                {
                    spnDefaultOrderPriceSettings.SetSelection(1);
                }
            }
            catch (System.Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }
        /// <summary>
        /// Back closes the screen without running SaveSettings, so flipped switches change nothing.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
        private void SwitchOrderConfirmationAlertSettings_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            isOrderConfirmAlertChanged = !isOrderConfirmAlertChanged;
        }

        private void SwitchEmailSettings_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            isEmailAlertChanged = !isEmailAlertChanged;
        }

        private void SwitchNotificationSettings_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            isVoiceAlertChanged = !isVoiceAlertChanged;
        }

        private void SwitchSMSSettings_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            isSMSAlertChanged = !isSMSAlertChanged;
        }

        private void SwitchAutoLoginSettings_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            isAutoLoginChanged = !isAutoLoginChanged;
        }

        /// <summary>
        /// Builds a trading alert request with the alert type as a number and the new on/off value,
        /// sized from its marshalled layout, and sends it on the shared socket. Any error is logged
        /// and not passed on, so SaveSettings cannot tell that a send failed.
        /// </summary>
        void SendTradeAlert(TalnoVex.AlertType at, bool value)
        {
            try
            {
                TalnoVex.StructureDataType.TradingAlertNotificationClient _objRequest = new TalnoVex.StructureDataType.TradingAlertNotificationClient();
                _objRequest.structMessageHeader.shMessageCode = (UInt16)TalnoVex.StructureDataType.MessageType.MSG_TRADING_ALERT_REQ;
                _objRequest.structMessageHeader.shMessageSize = (UInt16)System.Runtime.InteropServices.Marshal.SizeOf(_objRequest);
                _objRequest.shAlertType = Convert.ToUInt16(at);
                _objRequest.bValue = value;
                TalnoVex.clsLIBGlobalVar.objTcpSocket.Send(_objRequest, TalnoVex.clsLIBGlobalVar.objTcpState);
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
            }
        }
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.SettingsMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }
        /// <summary>
        /// Only the save item is handled here; every item still goes on to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Resource.Id.btnSaveSettings)
            {
                SaveSettings();
            }
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Order matters: auto-login is saved first, then ob.xml, then the alerts. A throw from
        /// SaveOrderBook skips the alert requests and Finish, so the screen stays open and shows
        /// the error toast.
        /// </summary>
        void SaveSettings()
        {
            String _messageText = "";
            try
            {
                if (isAutoLoginChanged)
                {
                    clsStatic.isAutoLogin = switchAutoLoginSettings.Checked;
                    clsCommon.SaveCredential(); 
                }
                // The order settings are saved when the confirmation switch changed or the spinner
                // text differs from the current default; SaveOrderBook writes both values either
                // way.
                if (isOrderConfirmAlertChanged || clsStatic.DefaultOrderPrice != Convert.ToString(spnDefaultOrderPriceSettings.SelectedItem)) 
                {
                    SaveOrderBook();
                }
                if (isEmailAlertChanged)
                {
                    SendTradeAlert(TalnoVex.AlertType.EmailAlert, switchEmailSettings.Checked);
                }
                if (isVoiceAlertChanged)
                {
                    SendTradeAlert(TalnoVex.AlertType.VoiceAlert, switchNotificationSettings.Checked);
                }
                if (isSMSAlertChanged)
                {
                    SendTradeAlert(TalnoVex.AlertType.SMSAlert, switchSMSSettings.Checked);
                }
                _messageText = "Information successfully saved.";
                // Finish runs only if no step throws. A failed ob.xml write is passed on, while
                // SendTradeAlert catches its own errors, so a failed send still reports success.
                Finish();
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                _messageText = "An error occured to saving data.";
            }
            if (_messageText != "")
            {
                Toast.MakeText(this, _messageText, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Updates the in-memory values first, then edits attributes on the first OrderBook element
        /// of ob.xml in app storage. That file and both attributes must already exist; an error is
        /// logged and passed on, so the screen reports it and stays open.
        /// </summary>
        void SaveOrderBook()
        {
            try
            {
              
                    // Memory is updated before the file is read, so a failed load or save still
                    // leaves the new values in effect for this run.
                    clsStatic.IsOrderCofirmationRequired = switchOrderConfirmationAlertSettings.Checked;
                    clsStatic.DefaultOrderPrice = spnDefaultOrderPriceSettings.SelectedItem.ToString();
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver keeps Load from fetching external resources named in the
                    // file, such as a DTD.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(System.IO.Path.Combine(FilesDir.AbsolutePath, "ob.xml"));
                    // Item(0) is null if no OrderBook element exists, and a missing attribute also
                    // gives null; either case throws on .Value and goes to the catch.
                    XmlNode node = xmlDoc.GetElementsByTagName("OrderBook").Item(0);
                    node.Attributes["OrderCofirmationRequired"].Value = clsStatic.IsOrderCofirmationRequired.ToString();
                    node.Attributes["DefaultOrderPrice"].Value = clsStatic.DefaultOrderPrice;
                    xmlDoc.Save(System.IO.Path.Combine(FilesDir.AbsolutePath, "ob.xml"));
            }
            catch (Exception ex)
            {
                TalnoVex.clsErrorWrite.WriteLogFiles(ex);
                throw;
            }
        }
    }
}
