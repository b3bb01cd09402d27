/*
 * Turns a store into a batch of contact-provider insert operations. Applied together, they create
 * one device contact that holds the store name as the organization, its street, city and postcode,
 * and its phone number. Nothing is written here; the list only describes the inserts.
 */
using Android.Content;
using System.Collections.Generic;
using Android.Provider;
using Android.Database;
using ContentValues = Android.Content.ContentValues;

namespace BelleVo.Droid
{
    public class SSContactUsAddressBookManager
    {
        /*
         * Translate the store address into a android contact so it can be saved.
         */
        public static List<ContentProviderOperation> BuildRequestToAddContact (SSStore s) {

            List<ContentProviderOperation> ops = new List<ContentProviderOperation> ();

            // The raw contact row goes first, at index 0, with no account. Every later row refers
            // to it by that index, so reordering this list breaks the links.
            ContentProviderOperation.Builder op = ContentProviderOperation.NewInsert(ContactsContract.RawContacts.ContentUri);
            op.WithValue ("account_type", null);
            op.WithValue ("account_name", null);
            ops.Add (op.Build ());

            // Name
            op = ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri);
            // Back-reference 0 fills raw_contact_id with the id that the first operation produces
            // when the batch is applied.
            op.WithValueBackReference ("raw_contact_id", 0);
            op.WithValue ("mimetype", ContactsContract.CommonDataKinds.Organization.ContentItemType);
            // data1 is the organization's company column; the store name is stored with a fixed
            // label in front of it.
            op.WithValue ("data1", "Dorridor - " + s.StoreName);
            ops.Add (op.Build ());

            // Address
            op = ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri);
            op.WithValueBackReference ("raw_contact_id", 0);
            op.WithValue ("mimetype", ContactsContract.CommonDataKinds.StructuredPostal.ContentItemType);
            op.WithValue (ContactsContract.CommonDataKinds.StructuredPostal.City, s.City);
            op.WithValue (ContactsContract.CommonDataKinds.StructuredPostal.Postcode, s.Postcode);
            op.WithValue (ContactsContract.CommonDataKinds.StructuredPostal.Street, s.StoreAddress1);
            ops.Add (op.Build ());

            // Phone Number
            op = ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri);
            op.WithValueBackReference ("raw_contact_id", 0);
            op.WithValue ("mimetype", ContactsContract.CommonDataKinds.Phone.ContentItemType);
            op.WithValue (ContactsContract.CommonDataKinds.Phone.Number, s.ContactPhone);
            ops.Add (op.Build ());
            return ops;
        }


    }
}
