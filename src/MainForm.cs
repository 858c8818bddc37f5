/*
 * Builds a modem remote update through a window that keeps user choices in a Settings object and
 * edits the update through a per-model UpdateRequestWrapper. Choosing a modem model creates a new
 * wrapper, binds its items to the list and refills the profile and item type lists. Selecting an
 * item loads its editors, and Apply validates them and writes them back into the wrapper. Save and
 * both Send buttons validate the settings first, then GetUpdate takes the bytes from the wrapper,
 * encrypting them if asked. Email sending finishes through an event marshalled back to the UI
 * thread, while Direct IP returns its status inside the click handler.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Forms;

using Ixretec.RemoteUpdateEditor;
using Ixretec.RemoteUpdateEditor.Editors;
using Ixretec.SbdDirectIP;

#endregion

namespace Ixretec
{
	/// <summary>
	/// The main window: pick a modem, build its update, then save it or send it.
	/// </summary>
	internal class MainForm : BaseForm
	{
		#region Fields

		/// <summary>
		/// Offered first in the profile types of a model that has profiles, for the items that
		/// belong to no profile.
		/// </summary>
		const string NoProfile = "(no profile)";

		/// <summary>
		/// Every input control writes into this object as it changes, and the validators and
		/// GetUpdate read from it.
		/// </summary>
		Settings settings = new Settings();
		/// <summary>
		/// These two clients live as long as the window. The sender settings dialog changes them
		/// only through ApplySenderSettings.
		/// </summary>
		SmtpAccountClient smtpAccountClient = new SmtpAccountClient();
		SbdDirectIPClient sbdDirectIPClient = new SbdDirectIPClient();
		/// <summary>
		/// Replaced whenever the modem model changes, which discards the items of the previous
		/// update. The item list, the editors and GetUpdate all work through it.
		/// </summary>
		UpdateRequestWrapper wrapper;
		/// <summary>
		/// The editors of the selected item. ShowEditors replaces the list, and Apply validates all
		/// of them before anything is written.
		/// </summary>
		List<Editor> editors = new List<Editor>();

		#endregion

		#region Construction

		public MainForm()
		{
			InitializeComponent();

			// InitializeComponent has already hooked TextChanged, so this assignment also runs
			// OnPasswordTextBoxTextChanged, which writes the same value back to settings.
			this.passwordTextBox.Text = this.settings.Password;
			this.protocolComboBox.DataSource = Enum.GetValues(typeof(Protocol));
			// Subscribed once here, so every email send reports its outcome through
			// OnSmtpAccountClientSendCompleted.
			this.smtpAccountClient.OnSendCompleted += OnSmtpAccountClientSendCompleted;
			// Selecting the model starts the first update.
			this.modemComboBox.DataSource = Enum.GetValues(typeof(ModemModel)).Cast<Enum>().Select(x => new NamedEnum(x)).ToList();
		}

		#endregion

		#region Properties

		internal UpdateRequestWrapper Wrapper
		{
			get
			{
				return this.wrapper;
			}
		}

		internal SmtpAccountClient SmtpAccountClient
		{
			get
			{
				return this.smtpAccountClient;
			}
		}

		internal SbdDirectIPClient SbdDirectIPClient
		{
			get
			{
				return this.sbdDirectIPClient;
			}
		}

		#endregion

		#region Methods (Event Handling)

		void OnModemComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// Stores the model, then builds a new wrapper, so items added for another model are
			// dropped.
			this.settings.Modem = (ModemModel)((NamedEnum)this.modemComboBox.SelectedItem).Value;
			this.wrapper = CreateWrapper(this.settings.Modem);
			this.itemsListBox.DataSource = this.wrapper.Items;

			var profileTypes = this.wrapper.GetProfileTypes();
			this.profileTypeComboBox.Items.Clear();
			this.profileTypeComboBox.Enabled = this.profileNumberComboBox.Enabled = profileTypes.Count > 0;
			// Setting SelectedIndex to 0 on the freshly cleared list raises the profile type
			// handler. With no profiles nothing raises it, so the call below does the refresh
			// directly.
			if (profileTypes.Count > 0)
			{
				this.profileTypeComboBox.Items.Add(NoProfile);
				this.profileTypeComboBox.Items.AddRange(profileTypes.ToArray());
				this.profileTypeComboBox.SelectedIndex = 0;
			}
			else
			{
				OnProfileTypeComboBoxSelectedIndexChanged(sender, e);
			}
			ShowEditors();
		}

		void OnProfileTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// The "as" cast yields null both for the NoProfile string and for an empty list, so
			// the wrapper receives null for items outside any profile.
			var profileType = this.profileTypeComboBox.SelectedItem as NamedEnum;
			this.profileNumberComboBox.DataSource = this.wrapper.GetProfileNumbers(profileType);
			this.itemTypeComboBox.DataSource = this.wrapper.GetItemTypes(profileType);
		}

		void OnPasswordTextBoxTextChanged(object sender, EventArgs e)
		{
			this.settings.Password = this.passwordTextBox.Text;
		}

		void OnEncryptCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			this.settings.Encrypt = this.encryptCheckBox.Checked;
		}

		void OnEncryptionKeyTextBoxTextChanged(object sender, EventArgs e)
		{
			this.settings.EncryptionKey = this.encryptionKeyTextBox.Text;
		}

		void OnProtocolComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			this.settings.Protocol = (Protocol)this.protocolComboBox.SelectedItem;
		}

		void OnModemInfoTextBoxTextChanged(object sender, EventArgs e)
		{
			this.settings.ModemInfo = this.modemInfoTextBox.Text;
		}

		/// <summary>
		/// Shows each item as its type's name and its display string.
		/// </summary>
		void OnItemsListBoxFormat(object sender, ListControlConvertEventArgs e)
		{
			var item = (UpdateRequestWrapperItem)e.ListItem;
			e.Value = item.Type.Name + ": " + item.DisplayString;
		}

		/// <summary>
		/// Draws each item in the colours the wrapper gives it, so profile headers stand out.
		/// </summary>
		void OnItemsListBoxDrawItem(object sender, DrawItemEventArgs e)
		{
			// DrawItem can arrive with an index of -1, for example when the list is empty, so
			// out-of-range indexes draw nothing.
			if (e.Index < 0 || e.Index >= this.wrapper.Items.Count)
			{
				return;
			}

			Color? background, foreground;
			this.wrapper.GetItemColors(e.Index, out background, out foreground);
			var selected = (e.State & DrawItemState.Selected) != 0;
			// A selected row always uses the system highlight. Otherwise the wrapper's colour is
			// used, falling back to the list's own colour when the wrapper gives null.
			using (var brush = new SolidBrush(selected ? SystemColors.Highlight : background ?? e.BackColor))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}
			TextRenderer.DrawText(e.Graphics, this.itemsListBox.GetItemText(this.itemsListBox.Items[e.Index]), e.Font, e.Bounds, selected ? SystemColors.HighlightText : foreground ?? e.ForeColor, TextFormatFlags.Left | TextFormatFlags.SingleLine);
		}

		void OnItemsListBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			ShowEditors();
		}

		void OnAddButtonClick(object sender, EventArgs e)
		{
			var profileType = this.profileTypeComboBox.SelectedItem as NamedEnum;
			// The profile number list may have no selection, for example when it is disabled for a
			// model without profiles, so 0 is used then. The unboxing cast needs the list to hold
			// boxed bytes.
			var profileNumber = (byte)(this.profileNumberComboBox.SelectedItem ?? (byte)0);
			// AddItem returns -1 for a duplicate. Any other value is the new item's index, and
			// selecting it shows its editors through the list's SelectedIndexChanged.
			var index = this.wrapper.AddItem(profileType, profileNumber, (NamedEnum)this.itemTypeComboBox.SelectedItem);
			if (index == -1)
			{
				this.statusLabel.Text = "The update already holds that item.";
				return;
			}
			this.itemsListBox.SelectedIndex = index;
		}

		void OnApplyButtonClick(object sender, EventArgs e)
		{
			// Errors from every editor are collected so all of them appear at once, and the
			// wrapper is left unchanged if any exist.
			var errors = this.editors.SelectMany(x => x.DoValidation()).ToList();
			if (errors.Count > 0)
			{
				ShowErrors(errors);
				return;
			}
			this.wrapper.UpdateItem(this.itemsListBox.SelectedIndex, this.editors);
			// The item's display string may have changed, so the owner-drawn list is repainted.
			this.itemsListBox.Invalidate();
			this.statusLabel.Text = string.Empty;
		}

		void OnRemoveButtonClick(object sender, EventArgs e)
		{
			var index = this.itemsListBox.SelectedIndex;
			if (index < 0)
			{
				return;
			}
			var warning = this.wrapper.GetRemoveItemWarning(index);
			// An empty warning removes the item without asking. Otherwise the item is removed only
			// when the user answers Yes.
			if (warning == string.Empty || MessageBox.Show(this, warning, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				RemoveItem(index);
			}
		}

		void OnSaveButtonClick(object sender, EventArgs e)
		{
			var errors = new List<string>();
			// Saving uses the send-later checks. The send buttons use ValidateForSendNow, and
			// email also checks the SMTP client.
			Validator.ValidateForSendLater(this.settings, errors);
			if (errors.Count > 0)
			{
				ShowErrors(errors);
				return;
			}
			using (var dialog = new SaveFileDialog { Filter = "Remote update (*.sbd)|*.sbd", DefaultExt = "sbd" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					SaveUpdate(dialog.FileName);
				}
			}
		}

		void OnSendEmailButtonClick(object sender, EventArgs e)
		{
			var errors = new List<string>();
			Validator.ValidateForSendNow(this.settings, errors);
			Validator.ValidateSmtpAccountClient(this.smtpAccountClient, errors);
			if (errors.Count > 0)
			{
				ShowErrors(errors);
				return;
			}
			this.statusLabel.Text = "Sending by email...";
			// The result is reported later by OnSmtpAccountClientSendCompleted, so the status text
			// stays "Sending by email..." until that event arrives.
			this.smtpAccountClient.Send(this.settings.ModemInfo, GetUpdate());
		}

		void OnSmtpAccountClientSendCompleted(object sender, SmtpAccountClientSendCompletedEventArgs e)
		{
			// The completion event may be raised off the UI thread. In that case the same handler
			// is queued on the UI thread with the same arguments.
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler<SmtpAccountClientSendCompletedEventArgs>(OnSmtpAccountClientSendCompleted), sender, e);
				return;
			}
			this.statusLabel.Text = e.Error == null ? "Sent by email." : "Sending by email failed: " + e.Error.Message;
		}

		void OnSendDirectIPButtonClick(object sender, EventArgs e)
		{
			var errors = new List<string>();
			Validator.ValidateForSendNow(this.settings, errors);
			if (errors.Count > 0)
			{
				ShowErrors(errors);
				return;
			}
			try
			{
				var status = this.sbdDirectIPClient.Send(this.settings.ModemInfo, GetUpdate());
				this.statusLabel.Text = "Direct IP: " + SbdDirectIPClient.GetStatusDescription(status);
			}
			catch (Exception ex) when (ex is IOException || ex is SocketException || ex is InvalidDataException)
			{
				this.statusLabel.Text = "Sending by Direct IP failed: " + ex.Message;
			}
		}

		void OnSenderSettingsButtonClick(object sender, EventArgs e)
		{
			using (var dialog = new SendingSettingsForm(this.smtpAccountClient, this.sbdDirectIPClient))
			{
				// The dialog's result decides whether its edited clients are copied back.
				ApplySenderSettings(dialog, dialog.ShowDialog(this));
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates the wrapper that edits an update for a modem model.
		/// </summary>
		internal static UpdateRequestWrapper CreateWrapper(ModemModel modem)
		{
			switch (modem)
			{
				case ModemModel.M9601Dgs100To301:
					return new UpdateRequest0WrapperFor9601Dgs();
				case ModemModel.M9601DgsLP100:
					return new UpdateRequest1WrapperFor9601DgsLP100();
				case ModemModel.M9601DgsLP110To125:
					return new UpdateRequest2WrapperFor9601DgsLP();
				case ModemModel.Shoutsp100:
					// No profile exists for this model.
					return new UpdateRequest3Wrapper(UpdateRequest3Info.GetGeneric());
				default:
					// Each other model has the UpdateRequest3Info.Get method of its name.
					var info = (UpdateRequest3Info)typeof(UpdateRequest3Info).GetMethod("Get" + modem.ToString().TrimStart('M')).Invoke(null, null);
					// The flag is true only for ShoutGsm110To111; every other model reaching this
					// branch gets false.
					return new UpdateRequest3Wrapper(info) { IsForShoutGsm110To111 = modem == ModemModel.ShoutGsm110To111 };
			}
		}

		/// <summary>
		/// Removes an item once the user has agreed to any warning.
		/// </summary>
		internal void RemoveItem(int index)
		{
			this.wrapper.RemoveItem(index);
			ShowEditors();
		}

		/// <summary>
		/// Writes the update to the file the user picked.
		/// </summary>
		internal void SaveUpdate(string fileName)
		{
			// Uses the same GetUpdate as both send paths, so the file holds exactly the bytes that
			// would be sent.
			File.WriteAllBytes(fileName, GetUpdate());
			this.statusLabel.Text = "Saved " + fileName;
		}

		/// <summary>
		/// Takes the sender settings the dialog edited when it was closed with OK.
		/// </summary>
		internal void ApplySenderSettings(SendingSettingsForm dialog, DialogResult result)
		{
			if (result == DialogResult.OK)
			{
				this.smtpAccountClient.SetValues(dialog.SmtpAccountClient);
				this.sbdDirectIPClient.SetValues(dialog.SbdDirectIPClient);
			}
		}

		/// <summary>
		/// The update's bytes, scrambled with the password and, when Encrypt is on, encrypted
		/// with the key.
		/// </summary>
		byte[] GetUpdate()
		{
			// The password is copied onto the wrapper on every call, so the latest text box value
			// is always used.
			this.wrapper.Password = this.settings.Password;
			var data = this.wrapper.GetData();
			// The key text is parsed as hex, so 64 characters give 32 bytes. Encryption is applied
			// to the data the wrapper returns.
			return this.settings.Encrypt ? Aes.Encrypt(data, SoapHexBinary.Parse(this.settings.EncryptionKey).Value) : data;
		}

		/// <summary>
		/// Shows the editors and help of the selected item.
		/// </summary>
		void ShowEditors()
		{
			var index = this.itemsListBox.SelectedIndex;
			this.editorsPanel.Controls.Clear();
			// With no selection the list is empty, so Apply would validate and write nothing.
			this.editors = index < 0 ? new List<Editor>() : this.wrapper.GetItemEditors(index);
			// Docked to the top, so the last added shows first.
			for (var i = this.editors.Count - 1; i >= 0; i--)
			{
				this.editors[i].Dock = DockStyle.Top;
				this.editorsPanel.Controls.Add(this.editors[i]);
			}
			// Help strings separate lines with "\n", which a multi-line TextBox does not break on,
			// so each one becomes Environment.NewLine.
			this.helpTextBox.Text = index < 0 ? string.Empty : this.wrapper.GetItemHelpString(index).Replace("\n", Environment.NewLine);
			// Apply and Remove both act on the selected item, so they are enabled only while one
			// is selected.
			this.applyButton.Enabled = this.removeButton.Enabled = index >= 0;
		}

		void ShowErrors(List<string> errors)
		{
			// Each error gets its own line in the auto-sized status label.
			this.statusLabel.Text = string.Join(Environment.NewLine, errors);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.settingsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.modemLabel = new System.Windows.Forms.Label();
			this.modemComboBox = new System.Windows.Forms.ComboBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.encryptCheckBox = new System.Windows.Forms.CheckBox();
			this.encryptionKeyTextBox = new System.Windows.Forms.TextBox();
			this.protocolLabel = new System.Windows.Forms.Label();
			this.protocolComboBox = new System.Windows.Forms.ComboBox();
			this.modemInfoLabel = new System.Windows.Forms.Label();
			this.modemInfoTextBox = new System.Windows.Forms.TextBox();
			this.addFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.profileTypeComboBox = new System.Windows.Forms.ComboBox();
			this.profileNumberComboBox = new System.Windows.Forms.ComboBox();
			this.itemTypeComboBox = new System.Windows.Forms.ComboBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.itemsListBox = new System.Windows.Forms.ListBox();
			this.editGroupBox = new System.Windows.Forms.GroupBox();
			this.editorsPanel = new System.Windows.Forms.Panel();
			this.helpTextBox = new System.Windows.Forms.TextBox();
			this.applyButton = new System.Windows.Forms.Button();
			this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.saveButton = new System.Windows.Forms.Button();
			this.sendEmailButton = new System.Windows.Forms.Button();
			this.sendDirectIPButton = new System.Windows.Forms.Button();
			this.senderSettingsButton = new System.Windows.Forms.Button();
			this.statusLabel = new System.Windows.Forms.Label();
			this.settingsFlowLayoutPanel.SuspendLayout();
			this.addFlowLayoutPanel.SuspendLayout();
			this.editGroupBox.SuspendLayout();
			this.buttonsFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingsFlowLayoutPanel
			// 
			this.settingsFlowLayoutPanel.AutoSize = true;
			this.settingsFlowLayoutPanel.Controls.Add(this.modemLabel);
			this.settingsFlowLayoutPanel.Controls.Add(this.modemComboBox);
			this.settingsFlowLayoutPanel.Controls.Add(this.passwordLabel);
			this.settingsFlowLayoutPanel.Controls.Add(this.passwordTextBox);
			this.settingsFlowLayoutPanel.Controls.Add(this.encryptCheckBox);
			this.settingsFlowLayoutPanel.Controls.Add(this.encryptionKeyTextBox);
			this.settingsFlowLayoutPanel.Controls.Add(this.protocolLabel);
			this.settingsFlowLayoutPanel.Controls.Add(this.protocolComboBox);
			this.settingsFlowLayoutPanel.Controls.Add(this.modemInfoLabel);
			this.settingsFlowLayoutPanel.Controls.Add(this.modemInfoTextBox);
			this.settingsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.settingsFlowLayoutPanel.Location = new System.Drawing.Point(10, 10);
			this.settingsFlowLayoutPanel.Name = "settingsFlowLayoutPanel";
			this.settingsFlowLayoutPanel.Size = new System.Drawing.Size(764, 58);
			this.settingsFlowLayoutPanel.TabIndex = 0;
			// 
			// modemLabel
			// 
			this.modemLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.modemLabel.AutoSize = true;
			this.modemLabel.Name = "modemLabel";
			this.modemLabel.Text = "Modem";
			// 
			// modemComboBox
			// 
			this.modemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modemComboBox.Name = "modemComboBox";
			this.modemComboBox.Size = new System.Drawing.Size(200, 23);
			this.modemComboBox.TabIndex = 1;
			this.modemComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModemComboBoxSelectedIndexChanged);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Text = "Password";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.MaxLength = 8;
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(80, 23);
			this.passwordTextBox.TabIndex = 3;
			this.passwordTextBox.TextChanged += new System.EventHandler(this.OnPasswordTextBoxTextChanged);
			// 
			// encryptCheckBox
			// 
			this.encryptCheckBox.AutoSize = true;
			this.encryptCheckBox.Name = "encryptCheckBox";
			this.encryptCheckBox.TabIndex = 4;
			this.encryptCheckBox.Text = "Encrypt with key";
			this.encryptCheckBox.UseVisualStyleBackColor = true;
			this.encryptCheckBox.CheckedChanged += new System.EventHandler(this.OnEncryptCheckBoxCheckedChanged);
			// 
			// encryptionKeyTextBox
			// 
			this.encryptionKeyTextBox.MaxLength = 64;
			this.encryptionKeyTextBox.Name = "encryptionKeyTextBox";
			this.encryptionKeyTextBox.Size = new System.Drawing.Size(300, 23);
			this.encryptionKeyTextBox.TabIndex = 5;
			this.encryptionKeyTextBox.TextChanged += new System.EventHandler(this.OnEncryptionKeyTextBoxTextChanged);
			// 
			// protocolLabel
			// 
			this.protocolLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.protocolLabel.AutoSize = true;
			this.protocolLabel.Name = "protocolLabel";
			this.protocolLabel.Text = "Protocol";
			// 
			// protocolComboBox
			// 
			this.protocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.protocolComboBox.Name = "protocolComboBox";
			this.protocolComboBox.Size = new System.Drawing.Size(60, 23);
			this.protocolComboBox.TabIndex = 7;
			this.protocolComboBox.SelectedIndexChanged += new System.EventHandler(this.OnProtocolComboBoxSelectedIndexChanged);
			// 
			// modemInfoLabel
			// 
			this.modemInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.modemInfoLabel.AutoSize = true;
			this.modemInfoLabel.Name = "modemInfoLabel";
			this.modemInfoLabel.Text = "IMEI / serial number";
			// 
			// modemInfoTextBox
			// 
			this.modemInfoTextBox.Name = "modemInfoTextBox";
			this.modemInfoTextBox.Size = new System.Drawing.Size(140, 23);
			this.modemInfoTextBox.TabIndex = 9;
			this.modemInfoTextBox.TextChanged += new System.EventHandler(this.OnModemInfoTextBoxTextChanged);
			// 
			// addFlowLayoutPanel
			// 
			this.addFlowLayoutPanel.AutoSize = true;
			this.addFlowLayoutPanel.Controls.Add(this.profileTypeComboBox);
			this.addFlowLayoutPanel.Controls.Add(this.profileNumberComboBox);
			this.addFlowLayoutPanel.Controls.Add(this.itemTypeComboBox);
			this.addFlowLayoutPanel.Controls.Add(this.addButton);
			this.addFlowLayoutPanel.Controls.Add(this.removeButton);
			this.addFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.addFlowLayoutPanel.Name = "addFlowLayoutPanel";
			this.addFlowLayoutPanel.TabIndex = 1;
			// 
			// profileTypeComboBox
			// 
			this.profileTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profileTypeComboBox.Name = "profileTypeComboBox";
			this.profileTypeComboBox.Size = new System.Drawing.Size(120, 23);
			this.profileTypeComboBox.TabIndex = 0;
			this.profileTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnProfileTypeComboBoxSelectedIndexChanged);
			// 
			// profileNumberComboBox
			// 
			this.profileNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profileNumberComboBox.Name = "profileNumberComboBox";
			this.profileNumberComboBox.Size = new System.Drawing.Size(50, 23);
			this.profileNumberComboBox.TabIndex = 1;
			// 
			// itemTypeComboBox
			// 
			this.itemTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.itemTypeComboBox.Name = "itemTypeComboBox";
			this.itemTypeComboBox.Size = new System.Drawing.Size(260, 23);
			this.itemTypeComboBox.TabIndex = 2;
			// 
			// addButton
			// 
			this.addButton.AutoSize = true;
			this.addButton.Name = "addButton";
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.OnAddButtonClick);
			// 
			// removeButton
			// 
			this.removeButton.AutoSize = true;
			this.removeButton.Name = "removeButton";
			this.removeButton.TabIndex = 4;
			this.removeButton.Text = "Remove";
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new System.EventHandler(this.OnRemoveButtonClick);
			// 
			// itemsListBox
			// 
			this.itemsListBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.itemsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.itemsListBox.FormattingEnabled = true;
			this.itemsListBox.IntegralHeight = false;
			this.itemsListBox.ItemHeight = 17;
			this.itemsListBox.Name = "itemsListBox";
			this.itemsListBox.Size = new System.Drawing.Size(400, 400);
			this.itemsListBox.TabIndex = 2;
			this.itemsListBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.OnItemsListBoxFormat);
			this.itemsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnItemsListBoxDrawItem);
			this.itemsListBox.SelectedIndexChanged += new System.EventHandler(this.OnItemsListBoxSelectedIndexChanged);
			// 
			// editGroupBox
			// 
			this.editGroupBox.Controls.Add(this.editorsPanel);
			this.editGroupBox.Controls.Add(this.helpTextBox);
			this.editGroupBox.Controls.Add(this.applyButton);
			this.editGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editGroupBox.Name = "editGroupBox";
			this.editGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.editGroupBox.TabIndex = 3;
			this.editGroupBox.TabStop = false;
			this.editGroupBox.Text = "Item";
			// 
			// editorsPanel
			// 
			this.editorsPanel.AutoScroll = true;
			this.editorsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editorsPanel.Name = "editorsPanel";
			this.editorsPanel.TabIndex = 0;
			// 
			// helpTextBox
			// 
			this.helpTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.helpTextBox.Multiline = true;
			this.helpTextBox.Name = "helpTextBox";
			this.helpTextBox.ReadOnly = true;
			this.helpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.helpTextBox.Size = new System.Drawing.Size(340, 120);
			this.helpTextBox.TabIndex = 1;
			// 
			// applyButton
			// 
			this.applyButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(340, 25);
			this.applyButton.TabIndex = 2;
			this.applyButton.Text = "Apply";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.OnApplyButtonClick);
			// 
			// buttonsFlowLayoutPanel
			// 
			this.buttonsFlowLayoutPanel.AutoSize = true;
			this.buttonsFlowLayoutPanel.Controls.Add(this.saveButton);
			this.buttonsFlowLayoutPanel.Controls.Add(this.sendEmailButton);
			this.buttonsFlowLayoutPanel.Controls.Add(this.sendDirectIPButton);
			this.buttonsFlowLayoutPanel.Controls.Add(this.senderSettingsButton);
			this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
			this.buttonsFlowLayoutPanel.TabIndex = 4;
			// 
			// saveButton
			// 
			this.saveButton.AutoSize = true;
			this.saveButton.Name = "saveButton";
			this.saveButton.TabIndex = 0;
			this.saveButton.Text = "Save...";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.OnSaveButtonClick);
			// 
			// sendEmailButton
			// 
			this.sendEmailButton.AutoSize = true;
			this.sendEmailButton.Name = "sendEmailButton";
			this.sendEmailButton.TabIndex = 1;
			this.sendEmailButton.Text = "Send by Email";
			this.sendEmailButton.UseVisualStyleBackColor = true;
			this.sendEmailButton.Click += new System.EventHandler(this.OnSendEmailButtonClick);
			// 
			// sendDirectIPButton
			// 
			this.sendDirectIPButton.AutoSize = true;
			this.sendDirectIPButton.Name = "sendDirectIPButton";
			this.sendDirectIPButton.TabIndex = 2;
			this.sendDirectIPButton.Text = "Send by Direct IP";
			this.sendDirectIPButton.UseVisualStyleBackColor = true;
			this.sendDirectIPButton.Click += new System.EventHandler(this.OnSendDirectIPButtonClick);
			// 
			// senderSettingsButton
			// 
			this.senderSettingsButton.AutoSize = true;
			this.senderSettingsButton.Name = "senderSettingsButton";
			this.senderSettingsButton.TabIndex = 3;
			this.senderSettingsButton.Text = "Sender Settings...";
			this.senderSettingsButton.UseVisualStyleBackColor = true;
			this.senderSettingsButton.Click += new System.EventHandler(this.OnSenderSettingsButtonClick);
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.editGroupBox);
			this.Controls.Add(this.itemsListBox);
			this.Controls.Add(this.addFlowLayoutPanel);
			this.Controls.Add(this.settingsFlowLayoutPanel);
			this.Controls.Add(this.buttonsFlowLayoutPanel);
			this.Controls.Add(this.statusLabel);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ixretec Remote Update Editor";
			this.settingsFlowLayoutPanel.ResumeLayout(false);
			this.settingsFlowLayoutPanel.PerformLayout();
			this.addFlowLayoutPanel.ResumeLayout(false);
			this.addFlowLayoutPanel.PerformLayout();
			this.editGroupBox.ResumeLayout(false);
			this.editGroupBox.PerformLayout();
			this.buttonsFlowLayoutPanel.ResumeLayout(false);
			this.buttonsFlowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private IContainer components;
		private FlowLayoutPanel settingsFlowLayoutPanel;
		private Label modemLabel;
		private ComboBox modemComboBox;
		private Label passwordLabel;
		private TextBox passwordTextBox;
		private CheckBox encryptCheckBox;
		private TextBox encryptionKeyTextBox;
		private Label protocolLabel;
		private ComboBox protocolComboBox;
		private Label modemInfoLabel;
		private TextBox modemInfoTextBox;
		private FlowLayoutPanel addFlowLayoutPanel;
		private ComboBox profileTypeComboBox;
		private ComboBox profileNumberComboBox;
		private ComboBox itemTypeComboBox;
		private Button addButton;
		private Button removeButton;
		private ListBox itemsListBox;
		private GroupBox editGroupBox;
		private Panel editorsPanel;
		private TextBox helpTextBox;
		private Button applyButton;
		private FlowLayoutPanel buttonsFlowLayoutPanel;
		private Button saveButton;
		private Button sendEmailButton;
		private Button sendDirectIPButton;
		private Button senderSettingsButton;
		private Label statusLabel;
	}
}
