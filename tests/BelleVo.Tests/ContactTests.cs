/*
 * Contact-screen tests open SSContactUsActivity over the menu with a store passed as JSON, then
 * check the shown store, the web link, and each call-popup action. The actions checked are
 * calling, adding the store to the contacts and copying the number, with the intents, contact
 * rows, clipboard and analytics hits they leave. The last test checks the daily mail counter that
 * SSFileManager keeps in the default shared preferences.
 */
using System.Linq;
using Android.Content;
using BelleVo.Droid;
using Newtonsoft.Json;
using StandIn;
using Xunit;

namespace BelleVo.Tests
{
	public class ContactTests
	{
		/// <summary>
		/// Every field of the store is fixed, so the screen text can be matched exactly; the
		/// locale, when given, is passed on to Phone.Menu.
		/// </summary>
		static Device Contact (string locale = null)
		{
			var device = Phone.Menu (locale);
			var store = new SSStore { StoreName = "Belle Vo Leeds", StoreAddress1 = "3 Briggate", StoreAddress2 = "-", Postcode = "LS1 6HD", City = "Leeds", ContactPhone = "0113 496 0004" };
			var intent = new Intent (Android.App.Application.Context, typeof (SSContactUsActivity));
			intent.PutExtra ("store", JsonConvert.SerializeObject (store));
			device.Open (intent);
			return device;
		}

		[Fact]
		public void ContactScreenShowsTheStore ()
		{
			var device = Contact ("nl-NL");
			var screen = device.Screen ();
			Assert.Contains ("ss_actionbar_title SSTextView \"Contact us\"", screen);
			Assert.Contains ("ss_stores_store_name SSTextView \"Belle Vo Leeds\"", screen);
			// StoreAddress2 is "-" and is not expected in the shown address, whose lines are
			// joined with CRLF.
			Assert.Contains ("ss_stores_store_address SSTextView \"3 Briggate\\r\\nLS1 6HD\\r\\nLeeds\"", screen);
			Assert.Contains ("ss_stores_store_info_call_button SSButton \"0113 496 0004\"", screen);
			// Under nl-NL the appointment link is expected to be the Dutch store finder address.
			Assert.Contains ("ss_stores_request_appointment_link SSTextView \"http://www.hearing-store-nl.example/horen/winkelzoeker\"", screen);
			Assert.Equal ("analytics: page Contact Us Form", device.Hits.Last ());
			device.Tap ("ss_stores_request_appointment_link");
			Phone.Until (device, "android.intent.action.VIEW data=http://www.hearing-store-nl.example/horen/winkelzoeker", command: "sent");
			device.Tap ("ss_actionbar_home");
			Phone.Until (device, "activity: MainActivity");
		}

		[Fact]
		public void CallPopupCallsAddsTheContactAndCopiesTheNumber ()
		{
			var device = Contact ();
			device.Tap ("ss_stores_store_info_call_button");
			Phone.Until (device, "ss_sas_layout_call SSButton \"Call\"");
			// The call popup can't be closed with back; the device answers with this message
			// instead.
			Assert.Equal ("the dialog can't be cancelled", device.Back ());
			device.Tap ("ss_sas_layout_call");
			// The dialled number has its spaces removed, so "0113 496 0004" becomes
			// tel:01134960004.
			Phone.Until (device, "android.intent.action.CALL data=tel:01134960004", command: "sent");
			Assert.Contains ("analytics: event Contact Us - Make a call | Belle Vo Leeds, 01134960004", device.Hits);
			Phone.Until (device, "ss_sas_layout_call", false);

			device.Tap ("ss_stores_store_info_call_button");
			Phone.Until (device, "ss_sas_layout_add_contact");
			device.Tap ("ss_sas_layout_add_contact");
			Phone.Until (device, "dialog: \"Success\" \"The store was added to your contacts.\"");
			var contacts = device.Run ("contacts").Split ('\n');
			// Adding the contact is expected to write one raw contact and three data rows:
			// organization, postal address and phone, all tied to raw contact 0.
			Assert.Equal (4, contacts.Length);
			Assert.StartsWith ("raw_contacts 0: ", contacts [0]);
			Assert.Contains ("mimetype=vnd.android.cursor.item/organization", contacts [1]);
			Assert.Contains (" - Belle Vo Leeds, raw_contact_id=0", contacts [1]);
			Assert.Contains ("data7=Leeds, data9=LS1 6HD, data4=3 Briggate, raw_contact_id=0", contacts [2]);
			Assert.Contains ("data1=0113 496 0004, raw_contact_id=0", contacts [3]);
			Assert.Contains ("analytics: event Contact Us - Add Contact | Belle Vo Leeds", device.Hits);
			// Dismisses the success dialog so the popup can be opened again.
			device.Button ("positive");

			device.Tap ("ss_stores_store_info_call_button");
			Phone.Until (device, "ss_sas_layout_copy");
			device.Tap ("ss_sas_layout_copy");
			Phone.Until (device, "0113 496 0004", command: "clipboard");
			device.Tap ("ss_stores_store_info_call_button");
			Phone.Until (device, "ss_sas_layout_cancel");
			device.Tap ("ss_sas_layout_cancel");
			Phone.Until (device, "ss_sas_layout_cancel", false);
			// Only the CALL intent is expected among the sent intents; add contact, copy and
			// cancel send none.
			Assert.Single (device.Sent);
		}

		[Fact]
		public void MailCounterAllowsTenMailsADay ()
		{
			Phone.Start ();
			var context = Android.App.Application.Context;
			Assert.True (SSFileManager.CanSendEmail (context));
			// Nine updates after a first check still allow mail, and a tenth blocks it, so ten
			// mails a day is the limit.
			for (int i = 0; i < 9; i++)
				SSFileManager.UpdateCounterMails (context);
			Assert.True (SSFileManager.CanSendEmail (context));
			SSFileManager.UpdateCounterMails (context);
			Assert.False (SSFileManager.CanSendEmail (context));

			// Ten mails on this day of the year, a year ago, leave today's mails free.
			Phone.Start ();
			context = Android.App.Application.Context;
			// The count is stored under today's day of year as a string key.
			Android.Preferences.PreferenceManager.GetDefaultSharedPreferences (context).Edit ().PutInt (System.DateTime.Now.DayOfYear.ToString (), 10).Apply ();
			Assert.True (SSFileManager.CanSendEmail (context));
		}
	}
}
