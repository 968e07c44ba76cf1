/*
 * Static helpers for the app's screens: dialog builders, lookups of spot-symbol records, password
 * pattern checks, saving login state, pruning old log files, and grid styling. Symbol lookups read
 * two shared dictionaries in clsStatic, one keyed by numeric ID and one by symbol text. For grids,
 * LoadXMLColumn fills a column dictionary from a scheme's Column elements, SetGridColumnWidth
 * updates widths in that dictionary, and SaveXmlColumn writes Index and Visible back into the same
 * XML. GetGridLinePram turns a direction string into a pair of layout params, which the
 * Set*GridLine methods apply to a holder's divider views. Many methods catch exceptions, log or
 * drop them, and return normally.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using TalnoVex;
using TalnoVex.Network;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml;

namespace WELTEVIA.APP.Classes
{
	/// <summary>
	/// Holds only static members, so it is used without an instance; the shared state it reads and
	/// writes lives in clsStatic and clsLIBGlobalVar.
	/// </summary>
	class clsCommon
	{
		#region  Start: Common Methods & Function

		/// <summary>
		/// Asks the Java runtime to run pending finalizers; it returns without freeing anything
		/// itself.
		/// </summary>
		public static void RunFinalization()
		{
			Java.Lang.Runtime.GetRuntime().RunFinalization();
		}

		/// <summary>
		/// Builds, but does not show, a framework dialog with no buttons that the back key cannot
		/// dismiss; the caller must add buttons and call Show.
		/// </summary>
		public static global::Android.App.AlertDialog GetMessageBox(Android.Content.Context contex, string title, string message)
		{
			global::Android.App.AlertDialog oDialog = new global::Android.App.AlertDialog.Builder(contex).Create();
			oDialog.SetCancelable(false);
			oDialog.SetMessage(message);
			oDialog.SetTitle(title);
			return oDialog;
		}

		/// <summary>
		/// Same as GetMessageBox but with the support-library dialog; ShowOKMessageBox builds on
		/// this one.
		/// </summary>
		public static Android.Support.V7.App.AlertDialog GetAppCompactMessageBox(Android.Content.Context contex, string title, string message)
		{
			var oDialog = new Android.Support.V7.App.AlertDialog.Builder(contex).Create();
			oDialog.SetCancelable(false);
			oDialog.SetMessage(message);
			oDialog.SetTitle(title);
			return oDialog;
		}

		public static void ShowOKMessageBox(Android.Content.Context contex, string title, string message)
		{
			try
			{
				var oDialog = GetAppCompactMessageBox(contex, title, message);
				// Reverses the non-cancelable default set by GetAppCompactMessageBox, so a touch
				// outside the dialog or the back key closes it.
				oDialog.SetCanceledOnTouchOutside(true);
				oDialog.SetCancelable(true);
				// The handler is empty because an AlertDialog button already dismisses the dialog
				// when pressed.
				oDialog.SetButton((int)DialogButtonType.Positive, "OK", (s, b) => { return; });
				oDialog.Show();

			}
			catch (Exception ex)
			{ clsErrorWrite.WriteLogFiles(ex); }
		}

		/// <summary>
		/// Looks up cDictSpotSymbolNew by ID and returns null when the ID is absent. The text
		/// overload reads the separate cDictSpotSymbol, so each dictionary must be filled for its
		/// own lookups to succeed.
		/// </summary>
		internal static DataHolder.clsSpotSymbolHolder GetSpotSymbolRecord(uint iSymbolID)
		{
			DataHolder.clsSpotSymbolHolder theValue;
			if (clsStatic.cDictSpotSymbolNew.TryGetValue(iSymbolID, out theValue))
			{
				return theValue;
			}
			return null;
		}

		internal static DataHolder.clsSpotSymbolHolder GetSpotSymbolRecord(string sSymbol)
		{
			DataHolder.clsSpotSymbolHolder theValue;
			if (clsStatic.cDictSpotSymbol.TryGetValue(sSymbol, out theValue))
			{
				return theValue;
			}
			return null;
		}

		/// <summary>
		/// Returns an empty string, not null, for an unknown ID.
		/// </summary>
		internal static string GetSpotSymbolName(uint iSymbolID)
		{
			DataHolder.clsSpotSymbolHolder theValue;
			if (clsStatic.cDictSpotSymbolNew.TryGetValue(iSymbolID, out theValue))
			{
				return theValue.Symbol;
			}
			return "";
		}

		/// <summary>
		/// Returns 0 for an unknown symbol, so callers cannot tell a miss from a record whose ID is
		/// 0.
		/// </summary>
		internal static uint GetSpotSymbolID(string sSymbol)
		{
			DataHolder.clsSpotSymbolHolder theValue;
			if (clsStatic.cDictSpotSymbol.TryGetValue(sSymbol, out theValue))
			{
				return theValue.SymbolID;
			}
			return 0;
		}

		/// <summary>
		/// For EffectiveDate 'V', ValueDate is a day count added to dTime. For example, ValueDate 2
		/// with dTime on day 10 gives day 12, formatted by DateFormat_dd_MMM_yyyy. Any other code
		/// returns the stored ExpireDate string unchanged. An unknown ID gives null, while the
		/// other overloads give "".
		/// </summary>
		internal static string GetSpotSymbolValueDateOrExpireDate(uint iSymbolID, DateTime dTime)
		{
			DataHolder.clsSpotSymbolHolder theValue;
			if (clsStatic.cDictSpotSymbolNew.TryGetValue(iSymbolID, out theValue))
			{
				if (theValue.EffectiveDate == 'V')
					return clsLIBFunction.DateFormat_dd_MMM_yyyy(dTime.AddDays(Convert.ToDouble(theValue.ValueDate.ToString())));
				else
					return theValue.ExpireDate;
			}
			return null;
		}
		/// <summary>
		/// Overload for an already-fetched record. Unlike the ID overload, it parses ExpireDate
		/// with Convert.ToDateTime, which uses the current culture, and reformats it. A null record
		/// gives "".
		/// </summary>
		internal static string GetSpotSymbolValueDateOrExpireDate(DataHolder.clsSpotSymbolHolder objSymbol)
		{
			if (objSymbol != null)
			{
				DateTime result;
				if (objSymbol.EffectiveDate != 'V')
					result = Convert.ToDateTime(objSymbol.ExpireDate);
				else
					result = MySystemTime.DateTime.Date.AddDays(Convert.ToDouble(objSymbol.ValueDate));

				return clsLIBFunction.DateFormat_dd_MMM_yyyy(result);
			}

			return "";
		}
		/// <summary>
		/// Resolves the record through the symbol-text dictionary using symbol.ToString(), so a
		/// null argument throws NullReferenceException; an unknown symbol gives "".
		/// </summary>
		internal static string GetSpotSymbolValueDateOrExpireDate(object symbol)
		{
			DataHolder.clsSpotSymbolHolder objSymbol = GetSpotSymbolRecord(symbol.ToString());
			if (objSymbol != null)
			{
				DateTime result;
				if (objSymbol.EffectiveDate != 'V')
					result = Convert.ToDateTime(objSymbol.ExpireDate);
				else
					result = MySystemTime.DateTime.Date.AddDays(Convert.ToDouble(objSymbol.ValueDate));

				return clsLIBFunction.DateFormat_dd_MMM_yyyy(result);
			}

			return "";
		}

		// Password Validation
		public static Boolean IsValidPassword(string strPassword)
		{
			// With iPasswordOption at 0, the else branch decides the result.
			int iPasswordOption = 0;
			int iMinPasswordLen = 10;
			String strRegEx;
			if (iPasswordOption == 1)
			{
				// Lookaheads require at least one digit, one lowercase letter, one uppercase
				// letter and one punctuation character, and the length test adds a minimum of
				// iMinPasswordLen characters.
				strRegEx = @"^.*(?=.*\d)(?=.*[a-z])(?=.*[A-Z])(?=.*[`~!@#\$%\^\&\*\(\)-_\=\+\[\{\]\}\\\|;:',<\.>/?]).*$";
				return (strPassword.Length >= iMinPasswordLen && MatchString(strPassword, strRegEx));
			}
			else
			{
				// Accepts 2 to 128 characters, each a word character or one of @ # $ ^ ~ and the
				// dot. MatchString trims first, so " ab_1 " passes as "ab_1", while "a b" fails on
				// the inner space.
				strRegEx = @"^[\w@#$^~\.]{2,128}$";
				return MatchString(strPassword, strRegEx);


			}
		}
		/// <summary>
		/// Trims before matching, so surrounding whitespace never affects the result; a null str
		/// throws. A new Regex is built on each call.
		/// </summary>
		public static Boolean MatchString(string str, string regexstr)
		{
			str = str.Trim();
			return new System.Text.RegularExpressions.Regex(regexstr).IsMatch(str);
		}
		#endregion End Common Methods & Function

		#region Logout Function

		/// <summary>
		/// Returns the message stored for the code in clsLIBGlobalVar.cDictErrorCode, or "" when
		/// the code has no entry.
		/// </summary>
		public static string GetErrorOrResonMessage(UInt16 iReasonCode)
		{
			string Msg = "";
			clsErrorCode Value;
			if (clsLIBGlobalVar.cDictErrorCode.TryGetValue(iReasonCode, out Value))
			{
				Msg = Value.Message;
			}
			return Msg;
		}

		/// <summary>
		/// Below API level O, locks the activity to the orientation it is showing now. On O and
		/// above it changes nothing, and any exception is swallowed.
		/// </summary>
		public static void FixFirstOpenOrientation(global::Android.App.Activity acti)
		{
			try
			{
				if ((int)Android.OS.Build.VERSION.SdkInt < Android.OS.Build.VERSION_CODES.O)
				{
					if (acti.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
					{
						acti.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
					}
					else
					{
						acti.RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
					}
				}
			}
			catch (System.Exception)
			{ 
			}
		}
		#endregion

		#region SymbolGriding
		/// <summary>
		/// The service string is decrypted and split on "###", and parts 0 to 6 fill the clsStatic
		/// contact and mail fields in that order. If fewer than seven parts arrive, the index error
		/// is logged, and fields assigned before the missing part keep their new values.
		/// </summary>
		public static void GetContactDetails()
		{
			
			AppWebService.AppWebService oService = new AppWebService.AppWebService();
			try
			{
				string[] arrConfig = ConfigEncryptDecrypt.Decrypt(oService.GetContactDetails()).Split(new[] { "###" }, StringSplitOptions.None);
				// Strips every "+" so the stored number holds no plus signs.
				clsStatic.sWhatsAppNo = arrConfig[0].Replace("+", "");
				clsStatic.sSpotEmailFrom = arrConfig[1];
				clsStatic.sSpotEmailDisplayNameFrom = arrConfig[2];
				clsStatic.sSpotEmailPasswordFrom = arrConfig[3];
				clsStatic.sSpotEmailServerFrom = arrConfig[4];
				clsStatic.sSpotEmailTo = arrConfig[5];
				clsStatic.sSpotEmailDisplayNameTo = arrConfig[6];
			}
			catch (Exception ex)
			{
				clsErrorWrite.WriteLogFiles(ex);

			}

		}

		/// <summary>
		/// Waits one second, then deletes files in the ApplicationLog folder last written before
		/// three days ago. If today is day 10, the cutoff is day 7: files from day 6 or earlier go,
		/// and day 7 stays.
		/// </summary>
		public static void DeleteOldErrorFile()
		{
			try
			{
				Java.Lang.Thread.Sleep(1000);
				string directory = System.IO.Path.Combine(clsLIBGlobalVar.LogFileDirPath, "ApplicationLog");
				string path = System.IO.Path.Combine(directory, "AppLog_" + string.Format("{0:ddMMMyy}", DateTime.Now) + ".log");

				System.IO.FileInfo[] arrLoginInfo = new System.IO.DirectoryInfo(directory).GetFiles().Where(p => p.LastWriteTime.Date < DateTime.Now.Date.AddDays(-3)).ToArray();
				for (int i = 0; i < arrLoginInfo.Length; i++)
				{
					// A file that cannot be deleted is skipped, so one locked file does not stop
					// the rest.
					try
					{
						System.IO.File.Delete(arrLoginInfo[i].FullName);
					}
					catch (Exception)
					{
						continue;
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// keys and values are parallel arrays. With auto-login, UserID and AdminID are stored;
		/// otherwise "0" and "" are written, which clears the saved login. The Password preference
		/// is always written empty.
		/// </summary>
		public static void SaveCredential()
		{
			string[] keys = new string[] { "UserID", "Password", "AdminID" };
			string[] values;
			if (clsStatic.isAutoLogin)
				values = new string[] { clsStatic.iUserID.ToString(), "", clsStatic.sAdminID };
			else
				values = new string[] { "0", "", "" };
			
			// The password goes to the device's secure storage, encrypted under a key-store key; the
			// preferences keep its entry empty.
			Xamarin.Essentials.SecureStorage.SetAsync("Password", clsStatic.isAutoLogin ? clsStatic.sPassword : "").Wait();
			// Runs after the secure-storage write has finished, because Wait blocks the calling
			// thread until that write completes.
			SavePreferences(keys, values);
		}

		/// <summary>
		/// keys and val must be the same length. A shorter val throws inside the loop and the catch
		/// drops it silently, leaving earlier keys saved. Each key gets its own editor and
		/// synchronous Commit.
		/// </summary>
		public static void SavePreferences(string[] keys, string[] val)
		{
			// Needs clsStatic.contextMainActivity to be set before the call; otherwise this line
			// throws outside the try block.
			ISharedPreferences prefs = clsStatic.contextMainActivity.GetSharedPreferences("credential.xml", FileCreationMode.Private);
			try
			{
				for (int i = 0; i < keys.Length; i++)
				{
					ISharedPreferencesEditor editor = prefs.Edit();
					editor.PutString(keys[i], val[i]);
					editor.Commit();
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Maps a picker index from 0 to 5 onto the six font styles; any other index falls back to
		/// FontSizeStyle_11, the style for index 2.
		/// </summary>
		public static int GetFontIDByIndex(int index)
		{
			switch (index)
			{
				case 0: return Resource.Style.FontSizeStyle_07;
				case 1: return Resource.Style.FontSizeStyle_09;
				case 2: return Resource.Style.FontSizeStyle_11;
				case 3: return Resource.Style.FontSizeStyle_13;
				case 4: return Resource.Style.FontSizeStyle_15;
				case 5: return Resource.Style.FontSizeStyle_18;
				default: return Resource.Style.FontSizeStyle_11;
			}
		}
		/// <summary>
		/// Inverse of GetFontIDByIndex for the six known styles, for example style 13 gives 3 and
		/// maps back to the same style. An unknown style ID gives 0, not the 2 that
		/// GetFontIDByIndex falls back to.
		/// </summary>
		public static int GetGridFontSizeIndex(int formNameTypeFont)
		{
			int iGridFontIndex = 0;
			switch (formNameTypeFont)
			{
				case Resource.Style.FontSizeStyle_07:  // Small Font
					iGridFontIndex = 0;
					break;
				case Resource.Style.FontSizeStyle_09:  // Semi Medium Font
					iGridFontIndex = 1;
					break;
				case Resource.Style.FontSizeStyle_11:  // Medium Font
					iGridFontIndex = 2;
					break;
				case Resource.Style.FontSizeStyle_13: // Big Medium Font
					iGridFontIndex = 3;
					break;
				case Resource.Style.FontSizeStyle_15: // Large Font
					iGridFontIndex = 4;
					break;
				case Resource.Style.FontSizeStyle_18: // Big Font
					iGridFontIndex = 5;
					break;
			}
			return iGridFontIndex;
		}

		/// <summary>
		/// Gives the per-character width factor used by SetGridColumnWidth. An unknown style ID
		/// gives 0, which makes the computed column width 0.
		/// </summary>
		public static int GetGridFontSizeWidth(int formNameTypeFont)
		{
			int iGridFontWidth = 0;
			switch (formNameTypeFont)
			{
				case Resource.Style.FontSizeStyle_07:  // Small Font
					iGridFontWidth = 7;
					break;
				case Resource.Style.FontSizeStyle_09:  // Semi Medium Font
					iGridFontWidth = 9;
					break;
				case Resource.Style.FontSizeStyle_11:  // Medium Font
					iGridFontWidth = 11;
					break;
				case Resource.Style.FontSizeStyle_13: // Big Medium Font
					iGridFontWidth = 13;
					break;
				case Resource.Style.FontSizeStyle_15: // Large Font
					iGridFontWidth = 15;
					break;
				case Resource.Style.FontSizeStyle_18: // Big Font
					iGridFontWidth = 18;
					break;
			}
			return iGridFontWidth;
		}
		/// <summary>
		/// Text that double.TryParse accepts in the current culture is right-aligned and anything
		/// else left-aligned: "12.5" goes right, "ABC" goes left. Gravity is only set when it
		/// differs, and the text is set either way.
		/// </summary>
		public static void SetTextAlign(TextView txt, string val)
		{
			try
			{
				double parseOutPut;
				if (double.TryParse(val, out parseOutPut))
				{
					// Compares against Right alone, so a gravity that combines Right with vertical
					// flags counts as different and is replaced.
					if (txt.Gravity != GravityFlags.Right)
						txt.SetGravity(GravityFlags.Right);

				}
				else
				{
					if (txt.Gravity != GravityFlags.Left)
						txt.SetGravity(GravityFlags.Left);

				}
			}
			catch (Exception ex)
			{
				if (txt.Gravity != GravityFlags.Left)
					txt.SetGravity(GravityFlags.Left);
			}
			txt.SetText(val, TextView.BufferType.Normal);
		}

		/// <summary>
		/// Example: for "Symbol" with txtLenght 10, 20% is added to give 12, which is not above 12,
		/// so the reduction is skipped. A 6-character header keeps 12, and FontSizeStyle_11 gives
		/// width 11, so at density 2.0 the width is 12 * 11 * 2 = 264 px. Integer division
		/// truncates each percentage.
		/// </summary>
		public static void SetGridColumnWidth(string colName, int FontSize, int txtLenght, TextView tv, ConcurrentDictionary<string, DataHolder.clsGridClumnHolder> cDictColumnIndex)
		{
			try
			{
				if (colName == "Symbol")
				{
					txtLenght += txtLenght * 20 / 100;
				}
				if (txtLenght > 12)
				{
					// Longer columns lose 19%, truncated: 20 becomes 20 - 380/100 = 17.
					txtLenght = txtLenght - txtLenght * 19 / 100;
				}

				// The trimmed header text is both a length candidate and the dictionary key, so
				// the entry must be keyed by the visible header text rather than colName.
				string strColName = tv.Text.Trim();
				int addLenght = 0;
				if (strColName.Length > txtLenght)
					addLenght = strColName.Length;
				else
					addLenght = txtLenght;

				int iNewColWidht = (int)(addLenght * GetGridFontSizeWidth(FontSize) * clsStatic.contextMDIActivity.Resources.DisplayMetrics.Density);

				DataHolder.clsGridClumnHolder prop;
				// Only columns already in the dictionary get a stored width; the view itself is
				// resized in every case.
				if (cDictColumnIndex.TryGetValue(strColName.Trim(), out prop))
				{
					prop.Width = iNewColWidht;
					cDictColumnIndex.AddOrUpdate(strColName.Trim(), prop, (key, val) => { val.Width = prop.Width; return val; });
				}

				tv.SetWidth(iNewColWidht);
				tv.SetTextColor(Android.Graphics.Color.White);
				tv.SetPadding(1, 3, 1, 4);
				if (clsStatic.TypeFaceArialBold != null)
					tv.Typeface = clsStatic.TypeFaceArialBold;
				
				tv.Gravity = GravityFlags.Left;
			}
			catch (System.Exception ex)
			{ clsErrorWrite.WriteLogFiles(ex); }
		}

		/// <summary>
		/// FontSize is a style resource ID, as from GetFontIDByIndex. Applying a text appearance
		/// can change the text colour, so the row's ForeColor is set after it.
		/// </summary>
		public static void SetRowStyle(TextView txt, DataHolder.clsBlink objColor, int FontSize)
		{
			Android.Support.V4.Widget.TextViewCompat.SetTextAppearance(txt, FontSize);
			txt.SetTextColor(objColor.ForeColor);
			txt.SetPadding(1, 0, 1, 0);
		}

		/// <summary>
		/// Returns [horizontal params, vertical params]. "Both" or a header gives 1.2 dp both ways,
		/// "Horizontal" gives height only, "Vertical" gives width only, and anything else gives 0.
		/// At density 2, 1.2 dp truncates to 2 px.
		/// </summary>
		public static Android.Widget.LinearLayout.LayoutParams[] GetGridLinePram(string sGridLine, bool isHeader)
		{

			int viewHeight = 0, ViewWidth = 0;

			if (sGridLine == enumGridLineDirection.Both.ToString() || isHeader == true)
			{
				ViewWidth = viewHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, float.Parse("1.2"), clsStatic.contextMainActivity.Resources.DisplayMetrics);
			}
			else if (sGridLine == enumGridLineDirection.Horizontal.ToString())
			{
				viewHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, float.Parse("1.2"), clsStatic.contextMainActivity.Resources.DisplayMetrics);
				ViewWidth = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 0, clsStatic.contextMainActivity.Resources.DisplayMetrics);
			}
			else if (sGridLine == enumGridLineDirection.Vertical.ToString())
			{
				viewHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 0, clsStatic.contextMainActivity.Resources.DisplayMetrics);
				ViewWidth = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, float.Parse("1.2"), clsStatic.contextMainActivity.Resources.DisplayMetrics);
			}
			else
			{
				ViewWidth = viewHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 0, clsStatic.contextMainActivity.Resources.DisplayMetrics);
			}
			// -2 is WRAP_CONTENT and -1 is MATCH_PARENT, so a vertical line spans the row height
			// and the horizontal line spans the row width.
			LinearLayout.LayoutParams _vLinePrams = new LinearLayout.LayoutParams(-2, -1);
			LinearLayout.LayoutParams _hLinePrams = new LinearLayout.LayoutParams(-1, -2);
			
			_vLinePrams.Width = ViewWidth;
			if (isHeader == true)
			{
				// A header's horizontal line is always 0.5 dp, whatever the direction. At density
				// 1 this truncates to 0 px, and the line disappears.
				viewHeight = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, float.Parse("0.5"), clsStatic.contextMainActivity.Resources.DisplayMetrics);
			}
			_hLinePrams.Height = viewHeight;

			return (new Android.Widget.LinearLayout.LayoutParams[]{_hLinePrams,
			_vLinePrams});
		}



		/// <summary>
		/// Sets one vertical params object on vLine0 to vLine11 and the horizontal one on hView1,
		/// so all these views share the same instances.
		/// </summary>
		public static void SetOrderBookGridLine(ViewHolder.OrderBookHolders.OrderBookViewHolder viewHolder, string sGridLine, bool isHeader, Android.Graphics.Color color)
		{
			var data = GetGridLinePram(sGridLine, isHeader);
			Android.Widget.LinearLayout.LayoutParams _hLinePrams = data[0];
			Android.Widget.LinearLayout.LayoutParams _vLinePrams = data[1];

			viewHolder.vLine0.LayoutParameters = _vLinePrams;
			viewHolder.vLine0.SetBackgroundColor(color);
			viewHolder.vLine1.LayoutParameters = _vLinePrams;
			viewHolder.vLine1.SetBackgroundColor(color);
			viewHolder.vLine2.LayoutParameters = _vLinePrams;
			viewHolder.vLine2.SetBackgroundColor(color);
			viewHolder.vLine3.LayoutParameters = _vLinePrams;
			viewHolder.vLine3.SetBackgroundColor(color);
			viewHolder.vLine4.LayoutParameters = _vLinePrams;
			viewHolder.vLine4.SetBackgroundColor(color);
			viewHolder.vLine5.LayoutParameters = _vLinePrams;
			viewHolder.vLine5.SetBackgroundColor(color);
			viewHolder.vLine6.LayoutParameters = _vLinePrams;
			viewHolder.vLine6.SetBackgroundColor(color);
			viewHolder.vLine7.LayoutParameters = _vLinePrams;
			viewHolder.vLine7.SetBackgroundColor(color);
			viewHolder.vLine8.LayoutParameters = _vLinePrams;
			viewHolder.vLine8.SetBackgroundColor(color);
			viewHolder.vLine9.LayoutParameters = _vLinePrams;
			viewHolder.vLine9.SetBackgroundColor(color);
			viewHolder.vLine10.LayoutParameters = _vLinePrams;
			viewHolder.vLine10.SetBackgroundColor(color);
			viewHolder.vLine11.LayoutParameters = _vLinePrams;
			viewHolder.vLine11.SetBackgroundColor(color);
			

			viewHolder.hView1.LayoutParameters = _hLinePrams;
			viewHolder.hView1.SetBackgroundColor(color);
		}

		/// <summary>
		/// Same pattern as the order book, with twelve vertical dividers, vLine0 to vLine11.
		/// </summary>
		public static void SetTradeBookGridLine(ViewHolder.TradeBookHolders.TradeBookViewHolder viewHolder, string sGridLine, bool isHeader, Android.Graphics.Color color)
		{
			var data = GetGridLinePram(sGridLine, isHeader);
			Android.Widget.LinearLayout.LayoutParams _hLinePrams = data[0];
			Android.Widget.LinearLayout.LayoutParams _vLinePrams = data[1];

			viewHolder.vLine0.LayoutParameters = _vLinePrams;
			viewHolder.vLine0.SetBackgroundColor(color);
			viewHolder.vLine1.LayoutParameters = _vLinePrams;
			viewHolder.vLine1.SetBackgroundColor(color);
			viewHolder.vLine2.LayoutParameters = _vLinePrams;
			viewHolder.vLine2.SetBackgroundColor(color);
			viewHolder.vLine3.LayoutParameters = _vLinePrams;
			viewHolder.vLine3.SetBackgroundColor(color);
			viewHolder.vLine4.LayoutParameters = _vLinePrams;
			viewHolder.vLine4.SetBackgroundColor(color);
			viewHolder.vLine5.LayoutParameters = _vLinePrams;
			viewHolder.vLine5.SetBackgroundColor(color);
			viewHolder.vLine6.LayoutParameters = _vLinePrams;
			viewHolder.vLine6.SetBackgroundColor(color);
			viewHolder.vLine7.LayoutParameters = _vLinePrams;
			viewHolder.vLine7.SetBackgroundColor(color);
			viewHolder.vLine8.LayoutParameters = _vLinePrams;
			viewHolder.vLine8.SetBackgroundColor(color);
			viewHolder.vLine9.LayoutParameters = _vLinePrams;
			viewHolder.vLine9.SetBackgroundColor(color);
			viewHolder.vLine10.LayoutParameters = _vLinePrams;
			viewHolder.vLine10.SetBackgroundColor(color);
			viewHolder.vLine11.LayoutParameters = _vLinePrams;
			viewHolder.vLine11.SetBackgroundColor(color);
			

			viewHolder.hView1.LayoutParameters = _hLinePrams;
			viewHolder.hView1.SetBackgroundColor(color);
		}

		/// <summary>
		/// Net position rows have sixteen vertical dividers, vLine0 to vLine15, all set with the
		/// same params object.
		/// </summary>
		public static void SetNetPositionGridLine(ViewHolder.NetPositionHolders.NetPositionViewHolder viewHolder, string sGridLine, bool isHeader, Android.Graphics.Color color)
		{
			var data = GetGridLinePram(sGridLine, isHeader);
			Android.Widget.LinearLayout.LayoutParams _hLinePrams = data[0];
			Android.Widget.LinearLayout.LayoutParams _vLinePrams = data[1];

			viewHolder.vLine0.LayoutParameters = _vLinePrams;
			viewHolder.vLine0.SetBackgroundColor(color);
			viewHolder.vLine1.LayoutParameters = _vLinePrams;
			viewHolder.vLine1.SetBackgroundColor(color);
			viewHolder.vLine2.LayoutParameters = _vLinePrams;
			viewHolder.vLine2.SetBackgroundColor(color);
			viewHolder.vLine3.LayoutParameters = _vLinePrams;
			viewHolder.vLine3.SetBackgroundColor(color);
			viewHolder.vLine4.LayoutParameters = _vLinePrams;
			viewHolder.vLine4.SetBackgroundColor(color);
			viewHolder.vLine5.LayoutParameters = _vLinePrams;
			viewHolder.vLine5.SetBackgroundColor(color);
			viewHolder.vLine6.LayoutParameters = _vLinePrams;
			viewHolder.vLine6.SetBackgroundColor(color);
			viewHolder.vLine7.LayoutParameters = _vLinePrams;
			viewHolder.vLine7.SetBackgroundColor(color);
			viewHolder.vLine8.LayoutParameters = _vLinePrams;
			viewHolder.vLine8.SetBackgroundColor(color);
			viewHolder.vLine9.LayoutParameters = _vLinePrams;
			viewHolder.vLine9.SetBackgroundColor(color);
			viewHolder.vLine10.LayoutParameters = _vLinePrams;
			viewHolder.vLine10.SetBackgroundColor(color);
			viewHolder.vLine11.LayoutParameters = _vLinePrams;
			viewHolder.vLine11.SetBackgroundColor(color);
			viewHolder.vLine12.LayoutParameters = _vLinePrams;
			viewHolder.vLine12.SetBackgroundColor(color);
			viewHolder.vLine13.LayoutParameters = _vLinePrams;
			viewHolder.vLine13.SetBackgroundColor(color);
			viewHolder.vLine14.LayoutParameters = _vLinePrams;
			viewHolder.vLine14.SetBackgroundColor(color);
			viewHolder.vLine15.LayoutParameters = _vLinePrams;
			viewHolder.vLine15.SetBackgroundColor(color);

			viewHolder.hView1.LayoutParameters = _hLinePrams;
			viewHolder.hView1.SetBackgroundColor(color);
		}

		/// <summary>
		/// Surveillance rows have seven vertical dividers, vLine0 to vLine6.
		/// </summary>
		public static void SetSurveillanceGridLine(ViewHolder.SurveillanceHolders.SurveillanceViewHolder viewHolder, string sGridLine, bool isHeader, Android.Graphics.Color color)
		{
			var data = GetGridLinePram(sGridLine, isHeader);
			Android.Widget.LinearLayout.LayoutParams _hLinePrams = data[0];
			Android.Widget.LinearLayout.LayoutParams _vLinePrams = data[1];

			viewHolder.vLine0.LayoutParameters = _vLinePrams;
			viewHolder.vLine0.SetBackgroundColor(color);
			viewHolder.vLine1.LayoutParameters = _vLinePrams;
			viewHolder.vLine1.SetBackgroundColor(color);
			viewHolder.vLine2.LayoutParameters = _vLinePrams;
			viewHolder.vLine2.SetBackgroundColor(color);
			viewHolder.vLine3.LayoutParameters = _vLinePrams;
			viewHolder.vLine3.SetBackgroundColor(color);
			viewHolder.vLine4.LayoutParameters = _vLinePrams;
			viewHolder.vLine4.SetBackgroundColor(color);
			viewHolder.vLine5.LayoutParameters = _vLinePrams;
			viewHolder.vLine5.SetBackgroundColor(color);
			viewHolder.vLine6.LayoutParameters = _vLinePrams;
			viewHolder.vLine6.SetBackgroundColor(color);

			viewHolder.hView1.LayoutParameters = _hLinePrams;
			viewHolder.hView1.SetBackgroundColor(color);
		}

		/// <summary>
		/// News rows have three vertical dividers, vLine0 to vLine2.
		/// </summary>
		public static void SetNewsGridLine(ViewHolder.NewsHolders.NewsViewHolder viewHolder, string sGridLine, bool isHeader, Android.Graphics.Color color)
		{
			var data = GetGridLinePram(sGridLine, isHeader);
			Android.Widget.LinearLayout.LayoutParams _hLinePrams = data[0];
			Android.Widget.LinearLayout.LayoutParams _vLinePrams = data[1];

			viewHolder.vLine0.LayoutParameters = _vLinePrams;
			viewHolder.vLine0.SetBackgroundColor(color);
			viewHolder.vLine1.LayoutParameters = _vLinePrams;
			viewHolder.vLine1.SetBackgroundColor(color);
			viewHolder.vLine2.LayoutParameters = _vLinePrams;
			viewHolder.vLine2.SetBackgroundColor(color);

			viewHolder.hView1.LayoutParameters = _hLinePrams;
			viewHolder.hView1.SetBackgroundColor(color);
		}


		/// <summary>
		/// Reads the GridRow child of the scheme node. Colours are signed decimal ARGB integers, so
		/// "-16777216" is opaque black. With no try here, a missing node or attribute throws to the
		/// caller.
		/// </summary>
		public static void FillGridLineObject(XmlNode xmlSchemeNodes, ref string GridLineDirection, ref Android.Graphics.Color GridLineColor, ref Android.Graphics.Color GridBackColor)
		{
			XmlNode nodeLms = xmlSchemeNodes.SelectSingleNode("GridRow");
			GridLineDirection = nodeLms.Attributes["GridLineDirection"].Value.ToString();
			GridLineColor = new Android.Graphics.Color(Convert.ToInt32(nodeLms.Attributes["GridLineColor"].Value));
			GridBackColor = new Android.Graphics.Color(Convert.ToInt32(nodeLms.Attributes["GridBackColor"].Value));
		}

		/// <summary>
		/// Builds a clsBlink from the ForeColor and BackColor attributes of the sTag child, read as
		/// decimal ARGB integers like FillGridLineObject does; a missing tag throws
		/// NullReferenceException.
		/// </summary>
		public static DataHolder.clsBlink GetBlinkObjectFromNode(XmlNode xNodeRoot, string sTag)
		{
			XmlNode _xmlNode = xNodeRoot.SelectSingleNode(sTag);
			return new DataHolder.clsBlink(
					new Android.Graphics.Color(Convert.ToInt32(_xmlNode.Attributes["ForeColor"].Value)),
					new Android.Graphics.Color(Convert.ToInt32(_xmlNode.Attributes["BackColor"].Value))
			);
		}

		/// <summary>
		/// The key is trimmed but Name is stored as written. TryAdd keeps the entry already present
		/// for a key, so on duplicates the first one wins and existing entries are never replaced.
		/// An error stops the loop, and earlier columns stay added.
		/// </summary>
		public static void LoadXMLColumn(XmlDocument xDoc, ref ConcurrentDictionary<string, DataHolder.clsGridClumnHolder> cDictColumnIndex)
		{
			System.Xml.XmlNodeList nodesRoot = xDoc.GetElementsByTagName("Column");

			try
			{
				for (int i = 0; i < nodesRoot.Count; i++)
				{
					string _Key = nodesRoot.Item(i).Attributes["Name"].Value;
					cDictColumnIndex.TryAdd(_Key.Trim(), new DataHolder.clsGridClumnHolder
					{
						Name = nodesRoot.Item(i).Attributes["Name"].Value,
						Index = Convert.ToInt16(nodesRoot.Item(i).Attributes["Index"].Value),
						Visible = Convert.ToBoolean(nodesRoot.Item(i).Attributes["Visible"].Value)
					});
				}
			}
			catch (System.Exception ex)
			{ clsErrorWrite.WriteLogFiles(ex); }
		}



		/// <summary>
		/// Writes back only Index and Visible; widths are not saved. bool.ToString writes "True" or
		/// "False", which Convert.ToBoolean reads back on the next load.
		/// </summary>
		public static void SaveXmlColumn(ref XmlDocument xDoc, ConcurrentDictionary<string, DataHolder.clsGridClumnHolder> cDictColumnIndex)
		{
			System.Xml.XmlNodeList nodesRoot = xDoc.GetElementsByTagName("Column");
			try
			{
				for (int i = 0; i < nodesRoot.Count; i++)
				{
					string _name = nodesRoot.Item(i).Attributes["Name"].Value;
					DataHolder.clsGridClumnHolder theValue;
					if (cDictColumnIndex.TryGetValue(_name, out theValue))
					{
						nodesRoot.Item(i).Attributes["Index"].Value = theValue.Index.ToString();
						nodesRoot.Item(i).Attributes["Visible"].Value = theValue.Visible.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				clsErrorWrite.WriteLogFiles(ex);
			}
		}
		#endregion
	}

	
}
