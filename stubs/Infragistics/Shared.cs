// Stands in for the Infragistics WinForms controls: namespace Infragistics.Shared (the keyed base of tabs,
// tools and grid columns).
using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// An object that a keyed collection finds by <see cref="Key"/>.
	/// </summary>
	public abstract class KeyedSubObjectBase
	{
		private string _key = "";

		protected KeyedSubObjectBase()
		{
		}

		protected KeyedSubObjectBase(string key)
		{
			_key = key ?? "";
		}

		/// <summary>Key of the object in its collection.</summary>
		public virtual string Key
		{
			get { return _key; }
			set { _key = value ?? ""; }
		}
	}
}
