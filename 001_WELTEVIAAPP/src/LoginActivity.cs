/*
 * Runs the login screen. It collects a numeric user ID, password and admin ID, does the checks and
 * the TCP exchange on a background task, and handles the server's replies through a handler on the
 * shared socket object. LoginRequestTask starts LoginRequestThread, which calls ValidatingRequest
 * to load the config and server lists. It then connects to the first data server that answers and
 * sends either a logon request or, in forgot-password mode, an SMS reset request. Replies arrive
 * in objTcpSocket_OnSocketDataArrival, which routes them to LoginResponse, the password-change
 * reply handler or the SMS result dialog. The background task and the socket handler change views
 * and open dialogs only through runnables posted to clsStatic.mHandler, and login state is shared
 * through static fields in clsStatic and clsLIBGlobalVar.
 */
namespace WELTEVIA.APP
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Threading;

    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Net;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V7.App;
    using Android.Util;
    using Android.Views;
    using Android.Views.InputMethods;
    using Android.Widget;

    using WELTEVIA.APP.Classes;

    using TalnoVex;

    using AlertDialog = Android.App.AlertDialog;
    using Console = System.Console;
    using DialogInterface = Android.Content.IDialogInterface;

    #region Activity
    /// <summary>
    /// Defines the <see cref="LoginActivity" />
    /// </summary>
    [Activity(Label = "@string/title_activity_login")]
    public class LoginActivity : Activity
    {
        /// <summary>
        /// Defines the message code of the login request
        /// </summary>
        private const int MSG_CODE_LOGIN_REQUEST = clsStructMsgCode.LOGIN_CLIENT_REQ_MSG_CODE;

        /// <summary>
        /// Defines the message code of the login response
        /// </summary>
        private const int MSG_CODE_LOGIN_RESPONSE = clsStructMsgCode.LOGIN_RES_MSG_CODE;

        /// <summary>
        /// Defines the message code of the change password notification
        /// </summary>
        private const int MSG_CODE_CHANGE_PASSWORD_NOTIFICATION_ENDUSER = clsStructMsgCode.CHANGE_PASSWORD_CLIENT_MSG_CODE;

        /// <summary>
        /// Defines the message code of the password SMS request and its success response
        /// </summary>
        private const int MSG_CODE_CHANGE_PASSWORD_SMS = clsStructMsgCode.RESET_PASSWORD_SMS_MSG_CODE;

        /// <summary>
        /// Defines the message code of the failed password SMS response
        /// </summary>
        private const int MSG_CODE_CHANGE_FAILED_SMS_RESPONSE = clsStructMsgCode.RESET_PASSWORD_SMS_NOT_SENT_MSG_CODE;

        /// <summary>
        /// Defines the application type of the android mobile app
        /// </summary>
        private const int APP_TYPE_ANDRO_MOB = 2;

        /// <summary>
        /// Defines the result of a successful password change
        /// </summary>
        private const int CHANGE_PASSWORD_SUCCESSFULL = 1;

        /// <summary>
        /// Defines the TCP_PORT
        /// </summary>
        private const int TCP_PORT = clsLIBConst.SOCKET_PORT;

        /// <summary>
        /// Defines the CONFIG_FILE_NAME
        /// </summary>
        private const string CONFIG_FILE_NAME = "config.ini";

        /// <summary>
        /// Defines the UPDATER_APP_VERSION
        /// </summary>
        private Int32 UPDATER_APP_VERSION = 3;

        /// <summary>
        /// Defines the ctsLogin
        /// </summary>
        private CancellationTokenSource ctsLogin = new CancellationTokenSource();

        /// <summary>
        /// Defines the dtLoginSend
        /// </summary>
        private DateTime dtLoginSend;

        /// <summary>
        /// Defines the tskLogin
        /// </summary>
        private System.Threading.Tasks.Task tskLogin;

        /// <summary>
        /// Defines the sLinkServrArrList
        /// </summary>
        private ArrayList sLinkServrArrList = new ArrayList();

        /// <summary>
        /// Defines the sDataServrArrList
        /// </summary>
        private ArrayList sDataServrArrList = new ArrayList();

        /// <summary>
        /// Defines the txtUserName
        /// </summary>
        private EditText txtUserName;

        /// <summary>
        /// Defines the txtPassword
        /// </summary>
        private EditText txtPassword;

        /// <summary>
        /// Defines the txtMiniAdminID
        /// </summary>
        private EditText txtMiniAdminID;

        /// <summary>
        /// Defines the vFormView
        /// </summary>
        private View vFormView;

        /// <summary>
        /// Defines the vStatusView
        /// </summary>
        private View vStatusView;

        /// <summary>
        /// Defines the txtLoginMessage
        /// </summary>
        private TextView txtLoginMessage;

        /// <summary>
        /// Defines the btnLogin
        /// </summary>
        private Button btnLogin;

        /// <summary>
        /// Defines the btnForgotPassword
        /// </summary>
        private Button btnForgotPassword;

        /// <summary>
        /// Defines the chkAutoLogin
        /// </summary>
        private CheckBox chkAutoLogin;

        /// <summary>
        /// Defines the isForgotPassord
        /// </summary>
        private bool isForgotPassord;
        #endregion

        /// <summary>
        /// Defines the newPasswordStr
        /// </summary>
        private string newPasswordStr = "";

        /// <summary>
        /// Defines the sMobile
        /// </summary>
        private String sMobile = "";

        #region OnCreate
        /// <summary>
        /// The OnCreate
        /// </summary>
        /// <param name="savedInstanceState">The savedInstanceState<see cref="Bundle"/></param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The base call runs before any view work. Everything after it sits in one try, so a
            // failed lookup or subscription is logged instead of ending the screen.
            base.OnCreate(savedInstanceState);
            try
            {
                // The layout must be set before the FindViewById lookups below, because they
                // return null without it and the Click subscriptions would then throw.
                this.SetContentView(Resource.Layout.layout_LoginActivity);
                clsCommon.FixFirstOpenOrientation(this);
                this.SetTheme(Resource.Style.AppThemeNoActionBar);
                this.txtLoginMessage = this.FindViewById<TextView>(Resource.Id.txtLoginMessage);
                this.txtUserName = this.FindViewById<EditText>(Resource.Id.txtUserName);
                this.txtPassword = this.FindViewById<EditText>(Resource.Id.txtPassword);
                this.txtMiniAdminID = this.FindViewById<EditText>(Resource.Id.txtMiniAdminID);
                this.vFormView = this.FindViewById(Resource.Id.login_form);
                this.vStatusView = this.FindViewById(Resource.Id.login_progress);
                this.chkAutoLogin = this.FindViewById<CheckBox>(Resource.Id.chkAutoLogin);
                this.btnLogin = (Button)this.FindViewById(Resource.Id.btnLogin);
                this.btnForgotPassword = (Button)this.FindViewById(Resource.Id.btnForgotPassword);

                // Both buttons end in LoginRequestTask. Login first validates the form here, and
                // Forgot Password first collects its data in its own dialog.
                this.btnLogin.Click += this.BtnLogin_Click;
                this.btnForgotPassword.Click += (b, c) => { this.ForgotPassword(); };

                // The handler is attached to the shared socket object, so it sees every packet
                // that object delivers until Finish detaches it.
                clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival += this.objTcpSocket_OnSocketDataArrival;
                // A non-zero clsStatic.iUserID means a user ID is already held in clsStatic. In
                // that case the form is refilled from it, auto-login is ticked and the login
                // starts without a tap.
                if (clsStatic.iUserID != 0)
                {
                    this.txtUserName.Text = clsStatic.iUserID.ToString();
                    this.txtPassword.Text = clsStatic.sPassword;
                    this.txtMiniAdminID.Text = clsStatic.sAdminID;
                    ((CheckBox)this.FindViewById(Resource.Id.chkAutoLogin)).Checked = true;
                    // ValidatingRequest parses txtUserName again and copies the password and admin
                    // ID again, so the values written just above are the ones that get sent.
                    this.LoginRequestTask();
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion

        #region Local

        /// <summary>
        /// The OnBackPressed
        /// </summary>
        public override void OnBackPressed()
        {
            // Finish runs first so the socket handler is detached before the StartWebSite event is
            // raised and the default back behavior runs.
            this.Finish();
            clsEventObjects.objEvent.RaiseStartWebSite();

            base.OnBackPressed();
        }

        /// <summary>
        /// The FinishApp
        /// </summary>
        private void FinishApp()
        {
            try
            {
                // The login token is cancelled only here. After that, both the StartNew and the
                // ContinueWith in LoginRequestTask get a cancelled token, so no further login run
                // starts on this screen. An exception from Cancel is swallowed so the logout below
                // still happens.
                if (!this.ctsLogin.IsCancellationRequested)
                {
                    try
                    {
                        this.ctsLogin.Cancel();
                    }
                    catch
                    {
                    }
                }

                // IsForceClose is set before RaiseLogoutApp, so it already reads true for any
                // handler of that event.
                clsStatic.IsForceClose = true;
                clsEventObjects.objEvent.RaiseLogoutApp();
                this.Finish();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The Finish
        /// </summary>
        public override void Finish()
        {
            try
            {
                // Finish is reached from the back button, FinishApp, the config-error dialog and a
                // completed login. Both handlers are detached before base.Finish so a late packet
                // no longer reaches this activity, and a failure while detaching is ignored so the
                // activity still closes.
                clsEventObjects.objEvent.OnFinishChildActivity -= this.Finish;
                clsLIBGlobalVar.objTcpSocket.OnSocketDataArrival -= this.objTcpSocket_OnSocketDataArrival;
            }
            catch (Exception)
            {
            }

            base.Finish();
        }

        /// <summary>
        /// The BtnLogin_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from a previous attempt are cleared first, so only the fields failing
                // this time are marked.
                this.txtUserName.Error = null;
                this.txtPassword.Error = null;
                // Clearing IsForceClose starts the attempt fresh. The no-server path and the
                // config-error dialog set it back to true.
                clsStatic.IsForceClose = false;
                // A tap on Login always logs in, even when an earlier SMS request failed before
                // its reply could leave forgot-password mode.
                this.isForgotPassord = false;
                View focusView = null;

                // Each empty field gets its own error, but focus goes to the first of them in form
                // order: user name, then password, then admin ID. Text is trimmed, so a field
                // holding only spaces counts as empty.
                if (string.IsNullOrEmpty(this.txtUserName.Text.Trim()))
                {
                    this.txtUserName.Error = this.GetString(Resource.String.error_field_required);
                    focusView = this.txtUserName;
                }

                if (string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
                {
                    this.txtPassword.Error = this.GetString(Resource.String.error_field_required);
                    if (focusView == null)
                    {
                        focusView = this.txtPassword;
                    }
                }

                if (string.IsNullOrEmpty(this.txtMiniAdminID.Text.Trim()))
                {
                    this.txtMiniAdminID.Error = this.GetString(Resource.String.error_field_required);
                    if (focusView == null)
                    {
                        focusView = this.txtMiniAdminID;
                    }
                }

                // Any marked field stops the attempt here, so LoginRequestTask is reached only
                // when all three fields are filled.
                if (focusView != null)
                {
                    focusView.RequestFocus();
                    return;
                }

                // The check that the user name is numeric is left to ValidatingRequest, which runs
                // on the background task.
                this.LoginRequestTask();
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion

        #region LoginRequest
        /// <summary>
        /// The LoginRequestTask
        /// </summary>
        private void LoginRequestTask()
        {
            try
            {
                // Only one login runs at a time. The first call starts a task, and a call after
                // that task has finished chains a new run onto it. A call while a run is still
                // active falls through both branches and does nothing, so repeated taps during a
                // login are ignored.
                if (this.tskLogin == null)
                {
                    this.tskLogin = System.Threading.Tasks.Task.Factory.StartNew(this.LoginRequestThread, this.ctsLogin.Token);
                }
                else if (this.tskLogin.IsCompleted)
                {
                    // The continuation runs whatever the previous task's outcome was. tskLogin
                    // then points at the newest run, so the next call checks that one.
                    this.tskLogin = this.tskLogin.ContinueWith(tsk1 => { this.LoginRequestThread(); }, this.ctsLogin.Token);
                }
            }
            catch (ThreadStateException ex)
            {
                // Only ThreadStateException is caught here; any other exception propagates to the
                // caller.
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The LoginRequestThread
        /// </summary>
        private void LoginRequestThread()
        {
            // A false result means ValidatingRequest has already posted its own error dialog, so
            // this run just ends.
            if (!this.ValidatingRequest())
            {
                return;
            }

            this.SetMessage("Connecting to server.....");
            clsTcpState tcpState = null;
            try
            {
                // ConnectedServerIP is cleared so a value from an earlier attempt cannot pass the
                // check below when no server answers.
                clsStatic.ConnectedServerIP = "";

                // Data servers are tried in list order and the first one that accepts a connection
                // is used. For example, with three entries where only the second answers, the
                // first attempt returns null, the second sets ConnectedServerIP and the loop
                // stops. An empty list skips the loop and leads to the failure branch.
                for (int s = 0; s < this.sDataServrArrList.Count; s++)
                {
                    tcpState = this.CheckServerStatus(this.sDataServrArrList[s].ToString());
                    if (tcpState != null)
                    {
                        clsStatic.ConnectedServerIP = this.sDataServrArrList[s].ToString();
                        break;
                    }
                }

                // Both tests catch the case where no server connected. The outcome is a posted
                // message box, the forced-close flag and a hidden progress view, and no request is
                // sent.
                if (clsStatic.ConnectedServerIP == string.Empty || tcpState == null)
                {
                    Java.Lang.Runnable mInvokeChild = new Java.Lang.Runnable(
                        () =>
                            {
                                AlertDialog aler = clsCommon.GetMessageBox(this, "Login Failed", "Server not connecting.");
                                aler.SetButton(
                                    "OK",
                                    (b, c) =>
                                        {
                                        });
                                aler.Show();
                            });
                    clsStatic.mHandler.Post(mInvokeChild);
                    clsStatic.IsForceClose = true;
                    this.ShowProgress(false);
                }
                else
                {
                    clsLIBGlobalVar.objTcpSocket.SyncSocketConnected(tcpState);
                    // In forgot-password mode only the SMS request is sent and the error-code
                    // download and logon request are skipped. The progress view stays up until an
                    // SMS reply arrives through objTcpSocket_OnSocketDataArrival.
                    if (this.isForgotPassord)
                    {
                        StructureDataType.ResetPasswordSMS r = default(StructureDataType.ResetPasswordSMS);
                        // The header carries the marshalled size of the whole struct, header
                        // included.
                        r.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(r);
                        r.structMessageHeader.shMessageCode = MSG_CODE_CHANGE_PASSWORD_SMS;
                        r.iUserID = clsStatic.iUserID;
                        r.sMobileNo = this.sMobile.ToString();
                        // The SMS reply uses either the same message code as this request or the
                        // failure code, and objTcpSocket_OnSocketDataArrival handles both.
                        clsLIBGlobalVar.objTcpSocket.Send(r, tcpState);
                    }
                    else
                    {
                        this.SetMessage("Waiting for response....");

                        // A new clsDownload fetches the error-code table. Its IsCompleted flag is
                        // polled below rather than awaited.
                        clsStatic.objDownload = new clsDownload();
                        clsStatic.objDownload.ErrroCodeDownload();

                        int i;
                        // The wait is at most 100 checks of 100 ms, about 10 seconds, and it ends
                        // early once the download reports IsCompleted.
                        for (i = 0; clsStatic.objDownload.IsCompleted == false && i < 100; i++)
                        {
                            Java.Lang.Thread.Sleep(100);
                        }

                        // Only an empty cDictErrorCode fails the attempt. Empty and still running
                        // after the wait is reported as a timeout, and empty but finished is
                        // reported as no data. A table that already holds entries lets the login
                        // continue even if this download has not finished.
                        if (clsLIBGlobalVar.cDictErrorCode.Count == 0 && clsStatic.objDownload.IsCompleted == false)
                        {
                            throw new Exception("Timeout orccurred ");
                        }

                        if (clsLIBGlobalVar.cDictErrorCode.Count == 0)
                        {
                            throw new Exception("Unable to get data from server.");
                        }

                        // The completion flag is put back to false once its result has been used.
                        clsStatic.objDownload.IsCompleted = false;
                        this.SetMessage("Varifiying user details....");
                        StructureDataType.LogonRequestClient structLogonClient = default(StructureDataType.LogonRequestClient);
                        structLogonClient.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structLogonClient);
                        structLogonClient.structMessageHeader.shMessageCode = MSG_CODE_LOGIN_REQUEST;
                        structLogonClient.iUserID = clsStatic.iUserID;
                        structLogonClient.sPassword = clsStatic.sPassword;
                        structLogonClient.sAdminID = clsStatic.sAdminID;
                        // The integer version goes through its string form to a float, so 3
                        // becomes 3.0. LoginResponse compares the server's version with the same
                        // field.
                        structLogonClient.fApplicationVersion = float.Parse(this.UPDATER_APP_VERSION.ToString()); // Application Version
                        structLogonClient.iAppType = APP_TYPE_ANDRO_MOB; // type of app (Ex. Desktop/ WebApp)

                        // The CPU name comes from Build.CpuAbi, falling back to the os.arch
                        // property if that read throws. If both fail the field stays empty, but
                        // the device string still gets its separator.
                        string sCpu = string.Empty;

                        try
                        {
                            sCpu = Build.CpuAbi;
                        }
                        catch (Exception)
                        {
                            try
                            {
                                sCpu = Java.Lang.JavaSystem.GetProperty("os.arch");
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // App version # Version Code # OS Version (Ex. 1.0.0.0.0#1#4.4.4#Samsung#Samsung A3 (2016))
                        structLogonClient.sDeviceInfo = UPDATER_APP_VERSION + "#" + this.PackageManager.GetPackageInfo(
                            this.PackageName,
                            0).VersionCode + "#" + Build.VERSION.Release + "#" + Build.Brand + "#"
                                                        + Build.Model + "#" + sCpu + "#" + this.GeMemoryInfo();

                        // The send time is stored just before Send so LoginResponse can add the
                        // elapsed time to the server's login time.
                        this.dtLoginSend = System.DateTime.Now;
                        clsLIBGlobalVar.objTcpSocket.Send(structLogonClient, tcpState);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the connect and send steps, including the two thrown above,
                // becomes a posted error dialog with its message, a status line and a hidden
                // progress view.
                clsStatic.mHandler.Post(new Java.Lang.Runnable(() => clsCommon.ShowOKMessageBox(this, "Error", ex.Message)));
                this.SetMessage("Server not replying");
                this.ShowProgress(false);
                Log.WriteLine(LogPriority.Error, "WELTEVIA", ex.Message);
            }
        }

        /// <summary>
        /// The GeMemoryInfo
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        private string GeMemoryInfo()
        {
            // TotalMem and AvailMem are byte counts. Two integer divisions give whole mebibytes
            // and the final double division gives gibibytes, so 3,221,225,472 bytes becomes 3072
            // and then 3.0. The ##.## pattern drops trailing zeros and a leading zero, so 3.0
            // prints as 3 and 0.5 prints as .5. The two values are joined by #, which adds two
            // fields to the device string.
            ActivityManager actManager = (ActivityManager)this.GetSystemService(Context.ActivityService);
            ActivityManager.MemoryInfo mi = new ActivityManager.MemoryInfo();
            actManager.GetMemoryInfo(mi);
            return string.Format("{0:##.##}", (Convert.ToDouble(mi.TotalMem / 1024 / 1024) / 1024)) + "#"
                   + string.Format("{0:##.##}", (Convert.ToDouble(mi.AvailMem / 1024 / 1024) / 1024));
        }

        /// <summary>
        /// The ValidatingRequest
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool ValidatingRequest()
        {
            // The dialogs are posted to clsStatic.mHandler, but retVal is set here, so a config,
            // internet or server-list failure returns false and the attempt stops.
            bool retVal = true;
            try
            {
                // In forgot-password mode the ForgotPassword dialog has already parsed the user ID
                // into clsStatic.iUserID, and the login fields are neither read nor copied.
                if (!this.isForgotPassord)
                {
                    // The trimmed user name must parse as an unsigned 32-bit number: 1042 passes,
                    // while abc, -5 and an empty field fail. On failure TryParse leaves
                    // clsStatic.iUserID at 0.
                    if (!uint.TryParse(this.txtUserName.Text.Trim(), out clsStatic.iUserID))
                    {
                        Java.Lang.Runnable mInvokeChild = new Java.Lang.Runnable(
                            () =>
                                {
                                    try
                                    {
                                        AlertDialog aler = clsCommon.GetMessageBox(
                                            this,
                                            "Login Failed",
                                            "Invalid username or password.");
                                        aler.SetButton(
                                            "OK",
                                            (b, c) =>
                                                {
                                                });
                                        aler.Show();
                                        this.txtUserName.RequestFocus();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        clsErrorWrite.WriteLogFiles(ex);
                                    }
                                });
                        clsStatic.mHandler.Post(mInvokeChild);
                        // Returning here skips the progress view, which has not been shown yet on
                        // this path.
                        return false;
                    }

                    this.ShowProgress(true);
                    // The password, the upper-cased admin ID and the auto-login choice are copied
                    // into clsStatic inside a posted runnable. They therefore change when the
                    // handler runs it, not at this line; an admin ID typed as ab12 is stored as
                    // AB12.
                    Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                        () =>
                            {
                                try
                                {
                                    clsStatic.sPassword = this.txtPassword.Text.Trim();
                                    clsStatic.sAdminID = this.txtMiniAdminID.Text.Trim().ToUpper();
                                    clsStatic.isAutoLogin = this.chkAutoLogin.Checked;
                                }
                                catch (Exception ex)
                                {
                                    clsErrorWrite.WriteLogFiles(ex);
                                }
                            });
                    clsStatic.mHandler.Post(mInvokeChildOne);
                }

                // The progress view is shown for both modes here; in normal mode this repeats the
                // call above.
                this.ShowProgress(true);
                // LoadConfig replaces both server lists through its out parameters. A false result
                // ends the attempt with a dialog whose OK button closes the screen and logs the
                // app out.
                if (
                    !clsConfigReader.LoadConfig(
                        Path.Combine(this.FilesDir.AbsolutePath, CONFIG_FILE_NAME),
                        out this.sLinkServrArrList, out this.sDataServrArrList))
                {
                    this.ShowProgress(false);
                    Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                        () =>
                            {
                                try
                                {
                                    Log.Info("WELTEVIA", "Config error");
                                    AlertDialog aler = clsCommon.GetMessageBox(
                                        this,
                                        "Network Error",
                                        "Unable to load application. Some file(s) are missing or currupted..");
                                    aler.SetButton(
                                        "OK",
                                        (b, c) =>
                                            {
                                                // This OK handler is the only path in
                                                // ValidatingRequest that ends the app. It finishes
                                                // the screen, sets IsForceClose and raises the
                                                // logout event, in that order; the other failure
                                                // dialogs here have empty OK handlers.
                                                this.Finish();
                                                clsStatic.IsForceClose = true;
                                                clsEventObjects.objEvent.RaiseLogoutApp();
                                            });
                                    aler.Show();
                                }
                                catch (System.Exception ex)
                                {
                                    clsErrorWrite.WriteLogFiles(ex);
                                }
                            });
                    clsStatic.mHandler.Post(mInvokeChildOne);
                    retVal = false;
                }
                else
                {
                    this.SetMessage("Checking internet connection...");
                    Log.Info("WELTEVIA", "Checking internet connection...");

                    // The internet check runs only after the config has loaded. A failure shows a
                    // dialog with no further action, so the user can retry with the Login button.
                    if (!clsConfigReader.CheckInternet())
                    {
                        this.ShowProgress(false);
                        Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                            () =>
                                {
                                    try
                                    {
                                        AlertDialog aler = clsCommon.GetMessageBox(
                                            this,
                                            "Network Error",
                                            "Please check internet connection.");
                                        aler.SetButton(
                                            "OK",
                                            (b, c) =>
                                                {
                                                });
                                        aler.Show();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        clsErrorWrite.WriteLogFiles(ex);
                                    }
                                });
                        clsStatic.mHandler.Post(mInvokeChildOne);
                        retVal = false;
                    }
                    else
                    {
                        this.SetMessage("Loading Configuration...");
                        // FillServerArray takes the lists by ref, so it can refresh the ones
                        // LoadConfig produced. A false result fails the attempt only when either
                        // list is then empty. If it returns false with both lists non-empty, the
                        // loaded entries are kept and the login goes on.
                        if (
                            !clsConfigReader.FillServerArray(
                                Path.Combine(this.FilesDir.AbsolutePath, CONFIG_FILE_NAME),
                                ref this.sLinkServrArrList, ref this.sDataServrArrList))
                        {
                            Log.Info("WELTEVIA", "FillServerArray ...");
                            if (this.sLinkServrArrList.Count == 0 || this.sDataServrArrList.Count == 0)
                            {
                                this.ShowProgress(false);
                                Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                                    () =>
                                        {
                                            try
                                            {
                                                AlertDialog aler = clsCommon.GetMessageBox(
                                                    this,
                                                    "Network Error",
                                                    "Configuration server not connecting.");
                                                aler.SetButton(
                                                    "OK",
                                                    (b, c) =>
                                                        {
                                                        });
                                                aler.Show();
                                            }
                                            catch (System.Exception ex)
                                            {
                                                clsErrorWrite.WriteLogFiles(ex);
                                            }
                                        });
                                clsStatic.mHandler.Post(mInvokeChildOne);
                                retVal = false;
                            }
                        }

                        // Both lists are written to the log whatever the outcome above, even after
                        // a failure branch has set retVal to false.
                        string temp = "Link Server After  ";
                        foreach (object objServer in this.sLinkServrArrList)
                        {
                            temp = temp + "   " + objServer;
                        }

                        Log.Info("WELTEVIA", temp);

                        temp = "IP From Internet   ";
                        foreach (object objServer in this.sDataServrArrList)
                        {
                            temp = temp + "   " + objServer;
                        }

                        Log.Info("WELTEVIA", temp);
                    }
                }

                Log.Info("WELTEVIA", "End validation");
            }
            catch (System.Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }

            return retVal;
        }

        /// <summary>
        /// The SetMessage
        /// </summary>
        /// <param name="sMsg">The sMsg<see cref="string"/></param>
        private void SetMessage(string sMsg)
        {
            // The text is set inside a runnable posted to clsStatic.mHandler, so callers on the
            // background task never touch the view directly. Messages are applied in the order
            // they were posted.
            Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                () =>
                    {
                        try
                        {
                            this.txtLoginMessage.Text = sMsg;
                        }
                        catch (System.Exception ex)
                        {
                            clsErrorWrite.WriteLogFiles(ex);
                        }
                    });
            clsStatic.mHandler.Post(mInvokeChildOne);
        }

        /// <summary>
        /// The ShowProgress
        /// </summary>
        /// <param name="isShow">The isShow<see cref="bool"/></param>
        private void ShowProgress(bool isShow)
        {
            Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                () =>
                    {
                        try
                        {
                            // Showing progress first hides the soft keyboard. When no view has
                            // focus, CurrentFocus is null, and the resulting exception is
                            // swallowed so the view swap below still happens.
                            if (isShow)
                            {
                                try
                                {
                                    InputMethodManager imm = (InputMethodManager)
                                        this.GetSystemService(Context.InputMethodService);
                                    imm.HideSoftInputFromWindow(this.Window.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // The form and the progress view are always set to opposite states, so
                            // after each call exactly one of them is visible.
                            this.vFormView.Visibility = isShow ? ViewStates.Gone : ViewStates.Visible;
                            this.vStatusView.Visibility = isShow ? ViewStates.Visible : ViewStates.Gone;
                            Log.Info("WELTEVIA", "Show Progress");
                        }
                        catch
                        {
                        }
                    });
            clsStatic.mHandler.Post(mInvokeChildOne);
        }
        #endregion

        #region Data

        /// <summary>
        /// The CheckServerStatus
        /// </summary>
        /// <param name="sIP">The sIP<see cref="string"/></param>
        /// <returns>The <see cref="clsTcpState"/></returns>
        private clsTcpState CheckServerStatus(string sIP)
        {
            clsTcpState t = null;
            try
            {
                // Every server is tried on the same TCP_PORT. Any connect exception is swallowed,
                // so null is the only failure signal the caller sees and the loop simply moves on
                // to the next address.
                t = clsLIBGlobalVar.objTcpSocket.SyncConnect(sIP, TCP_PORT, ProtocolType.IP);
            }
            catch (Exception)
            {
            }

            return t;
        }

        /// <summary>
        /// The objTcpSocket_OnSocketDataArrival
        /// </summary>
        /// <param name="msgCode">The msgCode<see cref="ushort"/></param>
        /// <param name="bReceivePacket">The bReceivePacket<see cref="byte[]"/></param>
        /// <param name="state">The state<see cref="clsTcpState"/></param>
        private void objTcpSocket_OnSocketDataArrival(
            ushort msgCode,
            byte[] bReceivePacket,
            clsTcpState state)
        {
            try
            {
                // Only these four message codes are handled; any other code delivered by the
                // shared socket is ignored here.
                switch (msgCode)
                {
                    case MSG_CODE_LOGIN_RESPONSE:
                        this.LoginResponse(bReceivePacket, state);
                        break;
                    case MSG_CODE_CHANGE_PASSWORD_NOTIFICATION_ENDUSER:
                        this.ChangePasswordNotificationEndUser(bReceivePacket);
                        break;
                    // The success and failure SMS replies take the same path. Each shows a dialog
                    // with the matching text, leaves forgot-password mode so the next run sends a
                    // logon request, hides the progress view and closes the connection used for
                    // the SMS request.
                    case MSG_CODE_CHANGE_PASSWORD_SMS:
                        this.ForgotPasswordResponse(true);
                        this.isForgotPassord = false;
                        this.ShowProgress(false);
                        clsLIBGlobalVar.objTcpSocket.DisconnectClient(state);
                        break;
                    case MSG_CODE_CHANGE_FAILED_SMS_RESPONSE:
                        this.ForgotPasswordResponse(false);
                        this.isForgotPassord = false;
                        this.ShowProgress(false);
                        clsLIBGlobalVar.objTcpSocket.DisconnectClient(state);
                        break;
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion

        #region Login Request

        /// <summary>
        /// The LoginResponse
        /// </summary>
        /// <param name="bReceivePacket">The bReceivePacket<see cref="byte[]"/></param>
        /// <param name="state">The state<see cref="clsTcpState"/></param>
        private void LoginResponse(byte[] bReceivePacket, clsTcpState state)
        {
            try
            {
                // The packet is pinned so its address stays fixed while PtrToStructure copies it
                // into LogonResponseClient, and the handle is freed once the copy exists.
                GCHandle handle = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
                StructureDataType.LogonResponseClient objLogonResClient =
                    (StructureDataType.LogonResponseClient)Marshal.PtrToStructure(
                        handle.AddrOfPinnedObject(),
                        typeof(StructureDataType.LogonResponseClient));
                handle.Free();
                // The connection is stored globally before the status is checked. ResetPassword
                // later sends the new password over this stored state.
                clsLIBGlobalVar.objTcpState = state;

                // A login succeeds only when shLogonStatus is exactly 1 and the account is not
                // blocked. Any other combination closes the connection and shows either the block
                // message or the text for the reason code.
                if (objLogonResClient.shLogonStatus == 1 && !objLogonResClient.bIsBlocked)
                {
                    clsStatic.objLogonResponseClient = objLogonResClient;

                    // The server's login time is shifted by the time since the request was sent. A
                    // reply arriving 400 ms after dtLoginSend sets MySystemTime to the server's
                    // login time plus 400 ms.
                    TimeSpan ts = DateTime.Now - this.dtLoginSend;
                    MySystemTime.DateTime = clsLIBFunction.SecondToDateTime(objLogonResClient.iLoginTime)
                        .AddMilliseconds(ts.TotalMilliseconds);

                    // The server's version float is turned into an int through its string form. 4
                    // gives 4, which is above UPDATER_APP_VERSION 3 and forces the update dialog.
                    // A fractional value such as 4.5 keeps its decimal part in the string,
                    // Convert.ToInt32 throws on it, and the reply ends in the outer catch.
                    int iNewVersion = Convert.ToInt32(objLogonResClient.fAppVersion.ToString());
                    if (iNewVersion > this.UPDATER_APP_VERSION)
                    {
                        Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                            () =>
                                {
                                    try
                                    {
                                        Log.Info("WELTEVIA", "***New Version " + iNewVersion);
                                        AlertDialog aler = clsCommon.GetMessageBox(
                                            this,
                                            "Update",
                                            "Your QUADELIO Spot version has been too old. You must update to continue.");
                                        aler.SetButton(
                                            "OK",
                                            (b, c) =>
                                                {
                                                    // The update dialog's only button opens the store
                                                    // page through an ACTION_VIEW intent and then ends
                                                    // the app through FinishApp. The progress view and
                                                    // the connection are left as they are until then.
                                                    Intent intent = new Intent(
                                                        Intent.ActionView,
                                                        Android.Net.Uri.Parse(
                                                            "https://play.google.com/store/apps/details?id=weltevia.app.djplspot"));
                                                    this.StartActivity(intent);
                                                    this.FinishApp();
                                                });
                                        aler.Show();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        clsErrorWrite.WriteLogFiles(ex);
                                    }
                                });
                        clsStatic.mHandler.Post(mInvokeChildOne);
                        Log.Info("WELTEVIA", "***Version " + iNewVersion);
                    }
                    else
                    {
                        // Days left from 0 to 5 show an expiry warning first, and the login
                        // continues only after OK. A value of 3 gives the text about 3 day(s),
                        // while a negative value or 6 and above goes straight on.
                        int dleft = Convert.ToInt32(objLogonResClient.shDaysLeft);
                        if (dleft >= 0 && dleft < 6)
                        {
                            string mess = string.Empty;
                            if (dleft == 0)
                            {
                                mess = "Your account will expire today. To renew account please contact to vendor.";
                            }
                            else
                            {
                                mess = "Your account is going to expire after " + dleft + " day(s).";
                            }

                            Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                                () =>
                                    {
                                        AlertDialog aler = clsCommon.GetMessageBox(this, "Expiry Alert", mess);
                                        aler.SetButton(
                                            "OK",
                                            (b, c) =>
                                                {
                                                    // ProcessOnLoginResponseI runs from the OK button,
                                                    // so the login does not complete until the warning
                                                    // is dismissed.
                                                    this.ProcessOnLoginResponseI();
                                                });
                                        aler.Show();
                                    });
                            clsStatic.mHandler.Post(mInvokeChildOne);
                        }
                        else
                        {
                            this.ProcessOnLoginResponseI();
                        }
                    }
                }
                else
                {
                    // The connection is closed before either message is shown, so a retry opens a
                    // new one through LoginRequestThread.
                    clsLIBGlobalVar.objTcpSocket.DisconnectClient(state);
                    if (objLogonResClient.bIsBlocked)
                    {
                        this.ShowProgress(false);
                        Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                            () =>
                                {
                                    AlertDialog aler = clsCommon.GetMessageBox(
                                        this,
                                        "Login Error",
                                        objLogonResClient.sBlockMessage);
                                    aler.SetButton(
                                        "OK",
                                        (b, c) =>
                                        {
                                        });
                                    aler.Show();
                                });
                        clsStatic.mHandler.Post(mInvokeChildOne);
                    }
                    else
                    {
                        this.ShowProgress(false);
                        Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                            () =>
                                {
                                    try
                                    {
                                        AlertDialog aler = clsCommon.GetMessageBox(
                                            this,
                                            "Login Error",
                                            clsCommon.GetErrorOrResonMessage(objLogonResClient.shReasonCode));
                                        aler.SetButton(
                                            "OK",
                                            (b, c) =>
                                                {
                                                });
                                        aler.Show();
                                    }
                                    catch (System.Exception ex)
                                    {
                                        clsErrorWrite.WriteLogFiles(ex);
                                    }
                                });
                        clsStatic.mHandler.Post(mInvokeChildOne);
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The ProcessOnLoginResponseI
        /// </summary>
        private void ProcessOnLoginResponseI()
        {
            // When the server flags a required password reset, the keep-alive timer event is
            // raised and the reset dialog is posted. The login then completes only when
            // ChangePasswordNotificationEndUser receives a success reply.
            if (clsStatic.objLogonResponseClient.bIsResetPassword)
            {
                Log.Info("WELTEVIA", "***Raise keepalive ");
                clsEventObjects.objEvent.RaiseStartKeepAliveTimer();
                Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                    () =>
                        {
                            // ResetPassword builds a dialog, so it is posted rather than called
                            // here, because this method can run from the socket handler.
                            this.ResetPassword();
                        });
                clsStatic.mHandler.Post(mInvokeChildOne);
            }
            else
            {
                this.ProcessOnLoginResponseII();
            }
        }

        /// <summary>
        /// The ProcessOnLoginResponseII
        /// </summary>
        private void ProcessOnLoginResponseII()
        {
            try
            {
                // Credentials are saved and the connection is marked CONNECTED before LoginSuccess
                // is raised, so both are already in place for handlers of that event.
                clsCommon.SaveCredential();
                clsConnectionStatus.SetTcpSocketState((int)ConnectionStatus.CONNECTED);
                // The expiry seconds are converted before posting, so the toast lambda captures a
                // fixed DateTime and formats it with DateFormat_dd_MMM_yyyy.
                DateTime dt = clsLIBFunction.SecondToDateTime(clsStatic.objLogonResponseClient.iExpireDate);
                Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                    () =>
                        {
                            Toast.MakeText(
                                this,
                                "Account Expiry Date : " + clsLIBFunction.DateFormat_dd_MMM_yyyy(dt),
                                ToastLength.Long).Show();
                        });
                clsStatic.mHandler.Post(mInvokeChildOne);

                clsEventObjects.objEvent.RaiseLoginSuccess();
                // Finishing detaches this screen's socket handler, so the login screen gets no
                // more packets after a completed login.
                this.Finish();
            }
            catch (System.Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion

        #region Forgot Password

        /// <summary>
        /// The ForgotPassword
        /// </summary>
        private void ForgotPassword()
        {
            // The controls are locals captured by the button lambdas, so each call builds its own
            // dialog with its own fields.
            EditText txtUserName;
            EditText txtMobile;
            AppCompatDialog dialog;
            try
            {
                dialog = new AppCompatDialog(this, Resource.Style.AppTheme_Dialog);
                dialog.SetContentView(Resource.Layout.layout_ForgotPassword);
                dialog.SetTitle("Forgot Password");
                // The dialog cannot be closed by back or an outside tap; only its Send and Cancel
                // buttons close it.
                dialog.SetCancelable(false);
                Button buttonOK = dialog.FindViewById<Button>(Resource.Id.btnSend);
                Button buttonCancel = dialog.FindViewById<Button>(Resource.Id.btnCancel);
                txtUserName = dialog.FindViewById<EditText>(Resource.Id.txtUserNameForgot);
                txtMobile = dialog.FindViewById<EditText>(Resource.Id.txtMobileForgot);

                buttonOK.Click += (b, c) =>
                    {
                        txtUserName.Error = null;
                        txtMobile.Error = null;

                        View focusView = null;
                        ulong moblleno = 0;

                        // Only the first missing field gets the required-field error. An empty
                        // user ID skips the mobile check here, though the parse checks below still
                        // run.
                        if (string.IsNullOrEmpty(txtUserName.Text.Trim()))
                        {
                            txtUserName.Error = this.GetString(Resource.String.error_field_required);
                            focusView = txtUserName;
                        }
                        else if (string.IsNullOrEmpty(txtMobile.Text.Trim()))
                        {
                            txtMobile.Error = this.GetString(Resource.String.error_field_required);
                            if (focusView == null)
                            {
                                focusView = txtMobile;
                            }
                        }

                        // The user ID is parsed straight into clsStatic.iUserID, which
                        // LoginRequestThread puts into the SMS request. An empty or non-numeric
                        // entry leaves it at 0, replaces the required-field error with Invalid
                        // detail(s), and skips the mobile checks below.
                        if (!uint.TryParse(txtUserName.Text.Trim(), out clsStatic.iUserID))
                        {
                            txtUserName.Error = "Invalid detail(s)";
                            if (focusView == null)
                            {
                                focusView = txtUserName;
                            }
                        }
                        else if (!ulong.TryParse(txtMobile.Text.Trim(), out moblleno))
                        {
                            // The mobile text must parse as an unsigned 64-bit number, so signs,
                            // spaces inside the number and letters are rejected.
                            txtMobile.Error = "Invalid detail(s)";
                            if (focusView == null)
                            {
                                focusView = txtMobile;
                            }
                        }
                        else if (txtMobile.Text.Trim().Length < 10)
                        {
                            // The length test counts characters of the trimmed text, so 98765
                            // parses but is rejected here, while 0123456789 passes.
                            txtMobile.Error = "Invalid mobile no.";
                            if (focusView == null)
                            {
                                focusView = txtMobile;
                            }
                        }

                        if (focusView != null)
                        {
                            focusView.RequestFocus();
                            return;
                        }

                        dialog.Dismiss();

                        // sMobile holds the parsed number, not the typed text, so leading zeros
                        // are dropped: 0123456789 is sent as 123456789.
                        this.sMobile = moblleno.ToString();
                        // Setting forgot-password mode before LoginRequestTask makes the next run
                        // skip the login-field checks and send the SMS request instead of the
                        // logon request.
                        this.isForgotPassord = true;
                        this.LoginRequestTask();
                    };
                buttonCancel.Click += (b, c) =>
                    {
                        // Cancel closes the dialog without starting a request.
                        dialog.Dismiss();
                    };
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The ForgotPasswordResponse
        /// </summary>
        /// <param name="bSusscess">The bSusscess<see cref="bool"/></param>
        private void ForgotPasswordResponse(bool bSusscess)
        {
            // The flag only picks the message text; both results show the same one-button dialog,
            // posted because this is called from the socket handler.
            Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                () =>
                    {
                        try
                        {
                            string mess;

                            if (bSusscess)
                            {
                                mess = "Password SMS set to your mobile.";
                            }
                            else
                            {
                                mess = "Unable to reset password.";
                            }

                            AlertDialog aler = clsCommon.GetMessageBox(this, "Forgot Password", mess);
                            aler.SetButton(
                                "OK",
                                (b, c) =>
                                    {
                                    });
                            aler.Show();
                        }
                        catch (System.Exception ex)
                        {
                            clsErrorWrite.WriteLogFiles(ex);
                        }
                    });
            clsStatic.mHandler.Post(mInvokeChildOne);
        }

        /// <summary>
        /// The ResetPassword
        /// </summary>
        private void ResetPassword()
        {
            EditText txtNewResetPassword;
            EditText txtConfirmResetPassword;
            AppCompatDialog dialog;
            try
            {
                dialog = new AppCompatDialog(this, Resource.Style.AppTheme_Dialog);
                dialog.SetContentView(Resource.Layout.layout_ResetPassword);
                dialog.SetTitle("Reset Password");
                // The reset dialog cannot be cancelled and has only a save button, so it stays
                // open until a change request is sent. A failed change reopens it through
                // ChangePasswordNotificationEndUser.
                dialog.SetCancelable(false);
                Button buttonOK = dialog.FindViewById<Button>(Resource.Id.btnSaveResetPassword);

                txtNewResetPassword = dialog.FindViewById<EditText>(Resource.Id.txtNewResetPassword);
                txtConfirmResetPassword = dialog.FindViewById<EditText>(Resource.Id.txtConfirmResetPassword);

                buttonOK.Click += (b, c) =>
                    {
                        txtNewResetPassword.Error = null;
                        txtConfirmResetPassword.Error = null;

                        View focusView = null;
                        // The checks run in order and stop at the first failure: new password
                        // empty, confirmation empty, the two texts differing, then a length under
                        // 4. Typing abc in both fields passes the match check and fails the length
                        // check.
                        if (string.IsNullOrEmpty(txtNewResetPassword.Text.Trim()))
                        {
                            txtNewResetPassword.Error = this.GetString(Resource.String.error_field_required);
                            focusView = txtNewResetPassword;
                        }
                        else if (string.IsNullOrEmpty(txtConfirmResetPassword.Text.Trim()))
                        {
                            txtConfirmResetPassword.Error = this.GetString(Resource.String.error_field_required);
                            if (focusView == null)
                            {
                                focusView = txtConfirmResetPassword;
                            }
                        }
                        else if (txtNewResetPassword.Text.Trim() != txtConfirmResetPassword.Text.Trim())
                        {
                            txtConfirmResetPassword.Error = this.GetString(Resource.String.error_field_confirm_password_not_match);
                            if (focusView == null)
                            {
                                focusView = txtConfirmResetPassword;
                            }
                        }
                        else if (txtNewResetPassword.Text.Trim().Length < 4)
                        {
                            txtNewResetPassword.Error = this.GetString(Resource.String.error_min_password);
                            if (focusView == null)
                            {
                                focusView = txtNewResetPassword;
                            }
                        }

                        if (focusView != null)
                        {
                            focusView.RequestFocus();
                            return;
                        }

                        // The new password is sent only while the connection stored by
                        // LoginResponse is still open; otherwise an alert is shown and this dialog
                        // stays open for another try.
                        if (clsLIBGlobalVar.objTcpState.wSocket != null && clsLIBGlobalVar.objTcpState.wSocket.Connected)
                        {
                            // newPasswordStr holds the sent value until the server replies;
                            // clsStatic.sPassword changes only when the reply reports success.
                            this.newPasswordStr = txtNewResetPassword.Text.Trim();
                            clsStructOperation.SendDynamicDataStringMessage(
                                MSG_CODE_CHANGE_PASSWORD_NOTIFICATION_ENDUSER,
                                txtNewResetPassword.Text.Trim(),
                                clsLIBGlobalVar.objTcpState);
                            dialog.Dismiss();
                        }
                        else
                        {
                            AlertDialog aler = clsCommon.GetMessageBox(this, "Error Message", "Server disconnected.");
                            aler.SetButton(
                                "OK",
                                (bb, cc) =>
                                    {
                                    });
                            aler.Show();
                        }
                    };
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// The ChangePasswordNotificationEndUser
        /// </summary>
        /// <param name="bReceivePacket">The bReceivePacket<see cref="byte[]"/></param>
        private void ChangePasswordNotificationEndUser(byte[] bReceivePacket)
        {
            try
            {
                // The reply's text is parsed as a 16-bit number and compared with
                // CHANGE_PASSWORD_SUCCESSFULL, which is 1. A non-numeric text makes
                // Convert.ToInt16 throw, and the outer catch only logs it, so no dialog appears.
                if (Convert.ToInt16(clsStructOperation.GetDynamicDataString(bReceivePacket)) == CHANGE_PASSWORD_SUCCESSFULL)
                {
                    // The new password becomes the current one before ProcessOnLoginResponseII
                    // saves the credentials and completes the login.
                    clsStatic.sPassword = this.newPasswordStr;
                    this.ProcessOnLoginResponseII();
                }
                else
                {
                    Java.Lang.Runnable mInvokeChildOne = new Java.Lang.Runnable(
                        () =>
                            {
                                try
                                {
                                    AlertDialog aler = clsCommon.GetMessageBox(this, "Error", "Unable to change password.");
                                    aler.SetButton(
                                        "OK",
                                        (b, c) =>
                                            {
                                                // OK on the failure dialog reopens the reset dialog,
                                                // so the login cannot go on until a change succeeds.
                                                this.ResetPassword();
                                            });
                                    aler.Show();
                                }
                                catch (System.Exception ex)
                                {
                                    clsErrorWrite.WriteLogFiles(ex);
                                }
                            });
                    clsStatic.mHandler.Post(mInvokeChildOne);
                }
            }
            catch (System.Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }
        #endregion
    }
}
