// Stand-in for Android's resource system: reads BelleVo.Droid's Resources/ and Assets/ copied
// beside the build. Names and ids come from the app's Resource class by reflection, so the ids in
// Resource.Designer.cs keep their values; layouts (.axml) are inflated into stand-in views.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace StandIn
{
	/// <summary>The attributes of one layout element, by local name.</summary>
	class AttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
	{
		readonly XElement element;
		public AttributeSet (XElement element) { this.element = element; }
		public string Get (string name)
		{
			var a = element.Attributes ().FirstOrDefault (x => x.Name.LocalName == name);
			return a == null ? null : a.Value;
		}
	}

	static class Res
	{
		internal static string Root { get { return AppContext.BaseDirectory; } }
		internal static Type Resource;
		static readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>> ();

		internal static void Load (Type resource)
		{
			Resource = resource;
			values.Clear ();
			foreach (var file in Directory.GetFiles (Path.Combine (Root, "Resources", "values"), "*.xml"))
				foreach (var e in XDocument.Load (file).Root.Elements ()) {
					if (!values.ContainsKey (e.Name.LocalName))
						values [e.Name.LocalName] = new Dictionary<string, string> ();
					values [e.Name.LocalName] [(string)e.Attribute ("name")] = e.Value.Replace ("\\n", "\n").Replace ("\\'", "'").Replace ("\\\"", "\"");
				}
		}

		static FieldInfo[] Fields (string type)
		{
			var nested = Resource.GetNestedType (type);
			return nested == null ? new FieldInfo[0] : nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.IsLiteral).ToArray ();
		}

		internal static string NameOf (string type, int id)
		{
			var f = Fields (type).FirstOrDefault (x => (int)x.GetRawConstantValue () == id);
			return f == null ? null : f.Name;
		}

		internal static int IdOf (string type, string name)
		{
			var f = Fields (type).FirstOrDefault (x => x.Name == name);
			return f == null ? 0 : (int)f.GetRawConstantValue ();
		}

		/// <summary>"@+id/x" or "@string/x", to the id of x.</summary>
		internal static int Reference (string value)
		{
			var parts = value.TrimStart ('@', '+').Split ('/');
			return IdOf (char.ToUpperInvariant (parts [0] [0]) + parts [0].Substring (1), parts [1]);
		}

		internal static string Value (string kind, string name)
		{
			Dictionary<string, string> map;
			string v;
			if (name == null || !values.TryGetValue (kind, out map) || !map.TryGetValue (name, out v))
				throw new Android.Content.Res.Resources.NotFoundException (kind + "/" + name);
			return v;
		}

		internal static float Dimension (string value)
		{
			// sp is scaled by Density like dp here, while Android scales sp by the scaled density,
			// which follows the user's font size.
			var number = value.TrimEnd ('d', 'p', 's', 'x', 'i');
			var scale = value.EndsWith ("px") ? 1 : Device.Current.Metrics.Density;
			return float.Parse (number, CultureInfo.InvariantCulture) * scale;
		}

		internal static Android.Graphics.Drawables.Drawable Drawable (int id)
		{
			var name = NameOf ("Mipmap", id) ?? NameOf ("Drawable", id);
			foreach (var dir in new[] { "mipmap", "drawable" })
				if (name != null && Directory.Exists (Path.Combine (Root, "Resources", dir)) && Directory.GetFiles (Path.Combine (Root, "Resources", dir), name + ".*").Length > 0)
					return new Android.Graphics.Drawables.Drawable { Name = name };
			throw new Android.Content.Res.Resources.NotFoundException ("drawable " + id);
		}

		internal static long AnimationDuration (string name)
		{
			var doc = XDocument.Load (Path.Combine (Root, "Resources", "anim", name + ".xml"));
			return doc.Descendants ().Select (e => e.Attributes ().FirstOrDefault (a => a.Name.LocalName == "duration")).Where (a => a != null).Select (a => long.Parse (a.Value)).DefaultIfEmpty (0).Max ();
		}

		internal static View Inflate (int layout, Context context, ViewGroup root, bool attach)
		{
			var name = NameOf ("Layout", layout);
			// An id missing from the Resource class gives a null name and so a file error from
			// XDocument.Load, where Android throws Resources.NotFoundException.
			var doc = XDocument.Load (Path.Combine (Root, "Resources", "layout", name + ".axml"));
			var view = Create (doc.Root, context, root);
			if (root != null && attach) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		static Type ViewType (string tag)
		{
			if (!tag.Contains ('.'))
				tag = new[] { "Android.Widget.", "Android.Views." }.Select (ns => ns + tag).First (n => typeof (View).Assembly.GetType (n) != null);
			return AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (tag)).First (t => t != null);
		}

		static View Create (XElement e, Context context, ViewGroup parent)
		{
			var attrs = new AttributeSet (e);
			var view = (View)Activator.CreateInstance (ViewType (e.Name.LocalName), context, attrs);
			var id = attrs.Get ("id");
			if (id != null)
				view.Id = Reference (id);
			if (attrs.Get ("autoLink") == "web" && view is TextView)
				((TextView)view).AutoLinkWeb = true;
			var text = attrs.Get ("text");
			if (text != null && view is TextView)
				((TextView)view).Text = text.StartsWith ("@string/") ? Value ("string", text.Substring (8)) : text;
			var visibility = attrs.Get ("visibility");
			if (visibility != null)
				view.Visibility = (ViewStates)Enum.Parse (typeof (ViewStates), visibility, true);
			int width = Size (attrs.Get ("layout_width")), height = Size (attrs.Get ("layout_height"));
			// Only width and height are kept, and only RelativeLayout parents get their own params
			// type; Android's inflater has the parent build params from all its layout attributes.
			view.LayoutParameters = parent is RelativeLayout ? new RelativeLayout.LayoutParams (width, height) : new ViewGroup.LayoutParams (width, height);
			var group = view as ViewGroup;
			if (group != null)
				foreach (var child in e.Elements ())
					group.AddView (Create (child, context, group));
			return view;
		}

		static int Size (string value)
		{
			return value == null || value == "wrap_content" ? -2 : value == "match_parent" || value == "fill_parent" ? -1 : (int)Dimension (value);
		}
	}
}

namespace Android.Content.Res
{
	public partial class Resources
	{
		public class NotFoundException : Exception
		{
			public NotFoundException (string name) : base (name) { }
		}
	}
}
