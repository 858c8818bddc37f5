using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Ixretec.RemoteUpdate;
using Ixretec.RemoteUpdateEditor.Editors;
using System.Drawing;

namespace Ixretec.RemoteUpdateEditor {
	/// <summary>
	/// Wraps a specific <see cref="UpdateRequest"/> and enables database agnostic operations on it.
	/// </summary>
	public abstract class UpdateRequestWrapper {
		/// <summary>
		/// A BindingList, so controls bound to Items are told when items are added, removed or
		/// cleared.
		/// </summary>
		protected BindingList<UpdateRequestWrapperItem> items;

		public UpdateRequestWrapper() {
			items = new BindingList<UpdateRequestWrapperItem>();
		}

		/// <summary>
		/// Get the password for the <see cref="UpdateRequest"/>.
		/// </summary>
		public string Password {
			get {
				// Nothing is cached here; reads and writes go straight to the wrapped request.
				return Request.Password;
			}
			set {
				Request.Password = value;
			}
		}

		/// <summary>
		/// Gets a list of items (<see cref="UpdateRequestWrapperItem"/>) for a update request.
		/// </summary>
		public BindingList<UpdateRequestWrapperItem> Items {
			get {
				return items;
			}
		}

		/// <summary>
		/// Password, Reset and GetData all go through this, so it must not return null.
		/// </summary>
		protected abstract UpdateRequest Request { get; }

		/// <summary>
		/// Gets a list of profile types supported by the database associated with the update.
		/// </summary>
		/// <returns>A list of profile types made up of <see cref="NamedEnum"/>s.</returns>
		public virtual List<NamedEnum> GetProfileTypes() {
			// Empty, never null, unless a wrapper overrides this.
			return new List<NamedEnum>();
		}

		/// <summary>
		/// Get a list of profile numbers for the specified profile type.
		/// </summary>
		/// <param name="profileType">Profile type from which to get a list of profile numbers.</param>
		/// <returns>A list of profile numbers.</returns>
		public virtual List<byte> GetProfileNumbers(NamedEnum profileType) {
			return new List<byte>();
		}

		/// <summary>
		/// Get a list of items types associated with the specified profile type.
		/// </summary>
		/// <param name="profileType">Profile type from which to get a list of item types.</param>
		/// <returns>Returns a list of item types.</returns>
		public abstract List<NamedEnum> GetItemTypes(NamedEnum profileType);

		/// <summary>
		/// Adds an item to the update.
		/// </summary>
		/// <param name="profileType">The profile type with which the item is associated.</param>
		/// <param name="profileNum">The profile number with which the itme is associated.</param>
		/// <param name="type">The item type.</param>
		/// <returns>The index of the new item</returns>
		public abstract int AddItem(NamedEnum profileType, byte profileNum, NamedEnum type);

		/// <summary>
		/// Gets a list of item editors that represent a list of editable fields for the item.
		/// </summary>
		/// <param name="index">The item index.</param>
		/// <returns>Returns a list of item editors.</returns>
		public abstract List<Editor> GetItemEditors(int index);

		/// <summary>
		/// Updates an item.
		/// </summary>
		/// <param name="index">The item index.</param>
		/// <param name="editors">The item editors.</param>
		/// <returns>Returns true if something was changed otherwise false.</returns>
		public abstract bool UpdateItem(int index, IList<Editor> editors);

		/// <summary>
		/// A help string to be displayed.
		/// </summary>
		/// <param name="index">The item index.</param>
		/// <returns>The help string.</returns>
		public virtual string GetItemHelpString(int index) {
			// An empty string means there is no help for the item.
			return string.Empty;
		}

		/// <summary>
		/// The background and foreground colors for the item.
		/// </summary>
		/// <param name="index">The item index.</param>
		/// <param name="background">The background color set. Can be null.</param>
		/// <param name="foreground">The foreground color set. Can be null.</param>
		public virtual void GetItemColors(int index, out Color? background, out Color? foreground) {
			// Null leaves the item at the list's default colors.
			background = null;
			foreground = null;
		}

		/// <summary>
		/// Removes the item.
		/// </summary>
		/// <param name="index">The item index.</param>
		public abstract void RemoveItem(int index);

		/// <summary>
		/// If not empty returns a warning before the item is removed.
		/// </summary>
		/// <param name="index">The item index.</param>
		/// <returns>A warning string or an empty string.</returns>
		public virtual string GetRemoveItemWarning(int index) {
			return string.Empty;
		}

		/// <summary>
		/// Clears all values and items.
		/// </summary>
		public void Reset() {
			// Values are reset before the list is cleared, so handlers of the ListChanged event
			// raised by Clear already see the reset request.
			Request.ResetValues();
			items.Clear();
		}

		/// <summary>
		/// Gets the data from the wrapped <see cref="UpdateRequest"/>.
		/// </summary>
		/// <returns>The data.</returns>
		public virtual byte[] GetData() {
			// By default the bytes come straight from the request's GetUpdate.
			return Request.GetUpdate();
		}
	}
}
