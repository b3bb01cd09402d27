/*
 * Shows contact details for one store and offers several ways to reach it. OnCreate reads the
 * store from the "store" intent extra into s, fills the name and address views, and builds one
 * popup dialog up front. The call button only opens that popup. The popup's buttons then place a
 * direct call, add the store to the device contacts through AddContact, copy the number to the
 * clipboard, or cancel. Every popup handler reads the shared s and popup fields, so both must be
 * set in OnCreate before any button can be pressed.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Content;
using System.Net.Http;
using Android.Content.PM;
using Android.Provider;
using Android.Text;
using Android.Text.Method;



using Android.Media;

using Android.Net;
using Newtonsoft.Json;

namespace BelleVo.Droid {
	/// <summary>
	/// Declaring orientation and screen-size changes means rotation does not recreate the activity,
	/// so the parsed store and the prepared popup are kept without OnCreate running again.
	/// </summary>
	[Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges= ConfigChanges.Orientation | ConfigChanges.ScreenSize)]

	public class SSContactUsActivity : Activity {

		/// <summary>
		/// Store parsed in OnCreate; the popup handlers and AddContact all read it.
		/// </summary>
		SSStore s;
		/// <summary>
		/// Built once and reused for every press of the call button. SetCancelable(false) blocks
		/// back and outside taps, so the only way out is one of its four buttons.
		/// </summary>
		Dialog popup;

		public SSContactUsActivity ()
		{
		}

		protected override void OnCreate(Bundle bundle) {

			Console.WriteLine(SSConstants.TAG + "SSContactUsActivity - Started.");
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.SSContactUsActivity);

			// Custom drawed Action Bar. 
			// Action bar title
			ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowCustom;
			ActionBar.SetCustomView(Resource.Layout.SSActionBar);

			TextView titleView = (TextView)ActionBar.CustomView.FindViewById(Resource.Id.ss_actionbar_title);
			titleView.Text = GetString(Resource.String.Contact_us);
			// Actionbar Home button
			ImageView homeButton = (ImageView)ActionBar.CustomView.FindViewById(Resource.Id.ss_actionbar_home);
			homeButton.Click += GoHome;

			GAService.GetGASInstance().Track_App_Page(Android.App.Application.Context, "Contact Us Form");

			popup = new Dialog(this);
			popup.SetCancelable(false);
			// RequestFeature has to come before SetContentView, or Android throws when the feature
			// is requested.
			popup.Window.RequestFeature(WindowFeatures.NoTitle);
			popup.SetContentView(Resource.Layout.SSContactUsPopupLayout);

			// The launching intent must carry the store as JSON under "store".
			string jsonString = Intent.GetStringExtra("store");
			s = JsonConvert.DeserializeObject<SSStore>(jsonString);

			TextView storeName = this.FindViewById<TextView>(Resource.Id.ss_stores_store_name);
			storeName.Text = s.StoreName;
			TextView storeDetails = this.FindViewById<TextView>(Resource.Id.ss_stores_store_address);
			storeDetails.Text = s.StoreAddress1;
			// Each optional line is appended after a CRLF only when it is longer than one
			// character, so empty or one-letter values are dropped. These fields must be non-null
			// because Length is read. Example: a Postcode "1234 AB" with an empty City adds just
			// "\r\n1234 AB".
			storeDetails.Text += s.StoreAddress2.Length > 1 ? "\r\n" + s.StoreAddress2 : string.Empty;
			storeDetails.Text += s.Postcode.Length > 1 ? "\r\n" + s.Postcode : string.Empty;
			storeDetails.Text += s.City.Length > 1 ? "\r\n" + s.City : string.Empty;

			SSButton callButton = this.FindViewById<SSButton>(Resource.Id.ss_stores_store_info_call_button);
			callButton.Text = s.ContactPhone;

			callButton.OnPressed += (sender, e) => {
				Console.WriteLine(SSConstants.TAG + "SSStoreDetailsActivity - Pressed main call button.");
				popup.Show();
			};

			SSButton popupCallButton = popup.FindViewById<SSButton>(Resource.Id.ss_sas_layout_call);
			popupCallButton.OnPressed += (sender2, e2) => {
				Console.WriteLine(SSConstants.TAG + "SSStoreDetailsActivity - Popup, pressed call button.");
				Intent intent = new Intent(Intent.ActionCall);
				// Spaces are stripped for the URI, so "020 123 4567" becomes "tel:0201234567".
				// ActionCall dials at once without showing the dialer, which needs the call-phone
				// permission.
				intent.SetData(Android.Net.Uri.Parse("tel:" + s.ContactPhone.Replace(" ", string.Empty)));
				GAService.GetGASInstance().Track_App_Event(Android.App.Application.Context, "Contact Us - Make a call", s.StoreName + ", " + s.ContactPhone.Replace(" ", string.Empty));
				StartActivity(intent);
				popup.Dismiss();
			};

			SSButton addContactButton = popup.FindViewById<SSButton>(Resource.Id.ss_sas_layout_add_contact);
			addContactButton.OnPressed += (sender2, e2) => {
				Console.WriteLine(SSConstants.TAG + "SSStoreDetailsActivity - Popup, pressed add contact button.");
				// The popup is dismissed first so the result alert is not stacked on top of it.
				popup.Dismiss();

				bool added = AddContact();
				AlertDialog.Builder dialog = new AlertDialog.Builder(this);

				if (!added) {
					dialog.SetTitle(Resource.String.alert_error_title);
					dialog.SetMessage(GetString(Resource.String.Contact_cannot_add_contacts));
				} else {
					dialog.SetTitle(Resource.String.alert_success_title);
					dialog.SetMessage(GetString(Resource.String.Contact_saved));
					// The add-contact analytics event is sent only when the insert succeeded.
					GAService.GetGASInstance().Track_App_Event(Android.App.Application.Context, "Contact Us - Add Contact", s.StoreName);
				}

				dialog.SetPositiveButton("OK", (e, h) => {
					dialog.Dispose();
				});
				dialog.Show();
			};

			SSButton copyButton = popup.FindViewById<SSButton>(Resource.Id.ss_sas_layout_copy);
			copyButton.OnPressed += (sender2, e2) => {
				Console.WriteLine(SSConstants.TAG + "SSStoreDetailsActivity - Popup, pressed clipboard copy.");
				Android.Content.ClipboardManager clipboard = (Android.Content.ClipboardManager)GetSystemService(Android.Content.Context.ClipboardService);
				// Copies the number exactly as displayed, with its spaces, unlike the call path.
				ClipData clip = ClipData.NewPlainText("label", s.ContactPhone);
				clipboard.PrimaryClip = clip;
				GAService.GetGASInstance().Track_App_Event(Android.App.Application.Context, "Contact Us - Copy Clipboard", s.StoreName);

				popup.Dismiss();
			};

			SSButton cancelButton = popup.FindViewById<SSButton>(Resource.Id.ss_sas_layout_cancel);
			cancelButton.OnPressed += (sender2, e2) => {
				Console.WriteLine(SSConstants.TAG + "SSStoreDetailsActivity - Popup, pressed cancel button.");
				popup.Dismiss();
			};

			TextView requestAppointmentLink = this.FindViewById<TextView>(Resource.Id.ss_stores_request_appointment_link);
			// Picks the Dutch or English link text; LinkMovementMethod lets links inside that text
			// respond to taps.
			requestAppointmentLink.Text = SSUtils.CurrentLanguage == Language.Dutch ? SSConstants.RequestAppointmentLinkNL : SSConstants.RequestAppointmentLinkEN;
			requestAppointmentLink.MovementMethod = new LinkMovementMethod();
		}

		private bool AddContact()
		{
			try {
				// Sends all the insert operations built from s to the contacts provider in one
				// batch. Any exception, such as a missing contacts permission, is turned into
				// false, and the popup handler shows that as the error alert.
				ContentResolver.ApplyBatch(ContactsContract.Authority, SSContactUsAddressBookManager.BuildRequestToAddContact(s));
				Console.WriteLine (SSConstants.TAG + "SSStoreContactActivity - Popup, adding contact successed.");
				return true;
			} catch {
				Console.WriteLine (SSConstants.TAG + "SSStoreContactActivity - Popup, adding contact failed.");
				return false;
			}
		}

		private void GoHome(object sender, EventArgs e) {
			Intent intent = new Intent(this, typeof(MainActivity));
			// ClearTop with SingleTop brings an existing MainActivity to the front and finishes
			// the activities above it, instead of stacking a new copy.
			intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
			StartActivity(intent);
		}
	}
}
