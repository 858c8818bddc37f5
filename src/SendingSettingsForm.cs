/*
 * Shows a modal dialog for editing SMTP email settings and Direct IP host and port settings. The
 * constructor copies the caller's two client objects into new instances, and the text boxes and
 * check boxes are data-bound to those copies. Edits therefore land only in the form's own
 * instances, which the caller reads through the two properties after the dialog returns. Resize
 * handlers keep the labels the same width and stretch the text boxes so their left edges line up
 * in each group. OK and Cancel only set DialogResult, so the caller decides whether to keep the
 * edited copies.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;

using Ixretec.SbdDirectIP;

#endregion

namespace Ixretec
{
	internal class SendingSettingsForm : BaseForm
	{
		#region Fields

		/// <summary>
		/// The form's own copies; these are the objects the binding sources expose to the controls.
		/// </summary>
		SmtpAccountClient smtpAccountClient;
		SbdDirectIPClient sbdDirectIPClient;

		#endregion

		#region Construction

		public SendingSettingsForm
		(
			SmtpAccountClient		smtpAccountClient,
			SbdDirectIPClient		sbdDirectIPClient
		)
		{
			// Must run first because it creates the binding sources that the copies are added to
			// below.
			InitializeComponent();
			
			this.smtpAccountClient = new SmtpAccountClient();
			this.sbdDirectIPClient = new SbdDirectIPClient();
			
			// Values go into fresh instances, so the caller's objects stay unchanged if the dialog
			// is cancelled.
			this.smtpAccountClient.SetValues(smtpAccountClient);
			this.sbdDirectIPClient.SetValues(sbdDirectIPClient);
			
			this.smtpAccountClientBindingSource.Add(this.smtpAccountClient);
			this.sbdDirectIPClientBindingSource.Add(this.sbdDirectIPClient);
		}

		#endregion

		#region Properties
			
		/// <summary>
		/// Returns the bound copy holding the user's edits, whatever DialogResult ended up being.
		/// </summary>
		public SmtpAccountClient SmtpAccountClient
		{
			get
			{
				return this.smtpAccountClient;
			}
		}

		public SbdDirectIPClient SbdDirectIPClient
		{
			get
			{
				return this.sbdDirectIPClient;
			}
		}

		#endregion

		#region Methods (Event Handling)

		void OnFormDeactivate(object sender, EventArgs e)
		{
			emailHostLabel.Focus();
		}

		void OnEmailFlowLayoutPanelResize(object sender, EventArgs e)
		{
			Rectangle	clientArea		= emailFlowLayoutPanel.DisplayRectangle;
			// Fills the row after the label column, e.g. 344 - 96 - 0 - 6 = 242, the designer
			// width; the port box is left out and keeps its narrow width.
			int			textBoxWidth	= (clientArea.Width - emailToAddressLabel.Width - emailToAddressLabel.Margin.Left - emailToAddressLabel.Margin.Right);

			emailHostTextBox.Width			= textBoxWidth;
			emailUsernameTextBox.Width		= textBoxWidth;
			emailPasswordTextBox.Width		= textBoxWidth;
			emailFromAddressTextBox.Width	= textBoxWidth;
			emailToAddressTextBox.Width		= textBoxWidth;
		}

		void OnEmailToAddressLabelResize(object sender, EventArgs e)
		{
			// Only this label auto-sizes, so its width, set by the longest caption, becomes the
			// width of every email label and the text boxes stay aligned.
			emailHostLabel.Size			= emailToAddressLabel.Size;
			emailPortLabel.Size			= emailToAddressLabel.Size;
			emailUsernameLabel.Size		= emailToAddressLabel.Size;
			emailPasswordLabel.Size		= emailToAddressLabel.Size;
			emailFromAddressLabel.Size	= emailToAddressLabel.Size;
		}

		void OnEmailToAddressTextBoxLeave(object sender, EventArgs e)
		{
			// Only an exactly empty string is replaced; a value of spaces is kept.
			if (this.emailToAddressTextBox.Text == String.Empty)
			{
				this.emailToAddressTextBox.Text = "data@sbd.iridium.com"; // default to data@sbd.iridium.com
			}
		}

		void OnDirectFlowLayoutPanelResize(object sender, EventArgs e)
		{
			// Same rule as the email group: 344 - 32 - 0 - 6 = 306.
			this.directHostTextBox.Width = (this.directFlowLayoutPanel.DisplayRectangle.Width - this.directHostLabel.Width - this.directHostLabel.Margin.Left - this.directHostLabel.Margin.Right);
		}

		void OnDirectHostLabelResize(object sender, EventArgs e)
		{
			// The host label auto-sizes and the port label copies its size so both port and host
			// boxes start at the same x.
			directPortLabel.Size = directHostLabel.Size;
		}

		void OnOkButtonClick(object sender, EventArgs e)
		{
			// Setting DialogResult on a form shown with ShowDialog closes it.
			DialogResult = DialogResult.OK;
		}

		void OnCancelButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the three binding sources created in InitializeComponent.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendingSettingsForm));
			this.emailGroupBox = new System.Windows.Forms.GroupBox();
			this.emailFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailHostFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailHostLabel = new System.Windows.Forms.Label();
			this.emailHostTextBox = new System.Windows.Forms.TextBox();
			this.smtpAccountClientBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.emailPortFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailPortLabel = new System.Windows.Forms.Label();
			this.emailPortTextBox = new System.Windows.Forms.TextBox();
			this.emailUsernameFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailUsernameLabel = new System.Windows.Forms.Label();
			this.emailUsernameTextBox = new System.Windows.Forms.TextBox();
			this.emailPasswordFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailPasswordLabel = new System.Windows.Forms.Label();
			this.emailPasswordTextBox = new System.Windows.Forms.TextBox();
			this.emailFromAddressFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailFromAddressLabel = new System.Windows.Forms.Label();
			this.emailFromAddressTextBox = new System.Windows.Forms.TextBox();
			this.emailToAddressFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailToAddressLabel = new System.Windows.Forms.Label();
			this.emailToAddressTextBox = new System.Windows.Forms.TextBox();
			this.emailCheckBoxesFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.emailRequiresAuthenticationCheckBox = new System.Windows.Forms.CheckBox();
			this.emailUseSslCheckBox = new System.Windows.Forms.CheckBox();
			this.directGroupBox = new System.Windows.Forms.GroupBox();
			this.directFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.directHostFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.directHostLabel = new System.Windows.Forms.Label();
			this.directHostTextBox = new System.Windows.Forms.TextBox();
			this.sbdDirectIPClientBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.directPortFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.directPortLabel = new System.Windows.Forms.Label();
			this.directPortTextBox = new System.Windows.Forms.TextBox();
			this.defaultSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.spacerPanel = new System.Windows.Forms.Panel();
			this.emailGroupBox.SuspendLayout();
			this.emailFlowLayoutPanel.SuspendLayout();
			this.emailHostFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smtpAccountClientBindingSource)).BeginInit();
			this.emailPortFlowLayoutPanel.SuspendLayout();
			this.emailUsernameFlowLayoutPanel.SuspendLayout();
			this.emailPasswordFlowLayoutPanel.SuspendLayout();
			this.emailFromAddressFlowLayoutPanel.SuspendLayout();
			this.emailToAddressFlowLayoutPanel.SuspendLayout();
			this.emailCheckBoxesFlowLayoutPanel.SuspendLayout();
			this.directGroupBox.SuspendLayout();
			this.directFlowLayoutPanel.SuspendLayout();
			this.directHostFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sbdDirectIPClientBindingSource)).BeginInit();
			this.directPortFlowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.defaultSettingsBindingSource)).BeginInit();
			this.buttonsFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// emailGroupBox
			// 
			this.emailGroupBox.Controls.Add(this.emailFlowLayoutPanel);
			this.emailGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.emailGroupBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailGroupBox.Location = new System.Drawing.Point(10, 10);
			this.emailGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 6, 6);
			this.emailGroupBox.Name = "emailGroupBox";
			this.emailGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.emailGroupBox.Size = new System.Drawing.Size(364, 233);
			this.emailGroupBox.TabIndex = 0;
			this.emailGroupBox.TabStop = false;
			this.emailGroupBox.Text = "Email Settings (SMTP)";
			// 
			// emailFlowLayoutPanel
			// 
			this.emailFlowLayoutPanel.Controls.Add(this.emailHostFlowLayoutPanel);
			this.emailFlowLayoutPanel.Controls.Add(this.emailPortFlowLayoutPanel);
			this.emailFlowLayoutPanel.Controls.Add(this.emailUsernameFlowLayoutPanel);
			this.emailFlowLayoutPanel.Controls.Add(this.emailPasswordFlowLayoutPanel);
			this.emailFlowLayoutPanel.Controls.Add(this.emailFromAddressFlowLayoutPanel);
			this.emailFlowLayoutPanel.Controls.Add(this.emailToAddressFlowLayoutPanel);
			this.emailFlowLayoutPanel.Controls.Add(this.emailCheckBoxesFlowLayoutPanel);
			this.emailFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.emailFlowLayoutPanel.Location = new System.Drawing.Point(10, 26);
			this.emailFlowLayoutPanel.Name = "emailFlowLayoutPanel";
			this.emailFlowLayoutPanel.Size = new System.Drawing.Size(344, 197);
			this.emailFlowLayoutPanel.TabIndex = 0;
			this.emailFlowLayoutPanel.WrapContents = false;
			this.emailFlowLayoutPanel.Resize += new System.EventHandler(this.OnEmailFlowLayoutPanelResize);
			// 
			// emailHostFlowLayoutPanel
			// 
			this.emailHostFlowLayoutPanel.AutoSize = true;
			this.emailHostFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailHostFlowLayoutPanel.Controls.Add(this.emailHostLabel);
			this.emailHostFlowLayoutPanel.Controls.Add(this.emailHostTextBox);
			this.emailHostFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.emailHostFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.emailHostFlowLayoutPanel.Name = "emailHostFlowLayoutPanel";
			this.emailHostFlowLayoutPanel.Size = new System.Drawing.Size(344, 23);
			this.emailHostFlowLayoutPanel.TabIndex = 0;
			this.emailHostFlowLayoutPanel.WrapContents = false;
			// 
			// emailHostLabel
			// 
			this.emailHostLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.emailHostLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailHostLabel.Location = new System.Drawing.Point(0, 3);
			this.emailHostLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailHostLabel.Name = "emailHostLabel";
			this.emailHostLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.emailHostLabel.Size = new System.Drawing.Size(96, 17);
			this.emailHostLabel.TabIndex = 0;
			this.emailHostLabel.Text = "Host";
			// 
			// emailHostTextBox
			// 
			this.emailHostTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpAccountClientBindingSource, "Host", true));
			this.emailHostTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailHostTextBox.Location = new System.Drawing.Point(102, 0);
			this.emailHostTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailHostTextBox.Name = "emailHostTextBox";
			this.emailHostTextBox.Size = new System.Drawing.Size(242, 23);
			this.emailHostTextBox.TabIndex = 1;
			// 
			// smtpAccountClientBindingSource
			// 
			this.smtpAccountClientBindingSource.DataSource = typeof(Ixretec.SmtpAccountClient);
			// 
			// emailPortFlowLayoutPanel
			// 
			this.emailPortFlowLayoutPanel.AutoSize = true;
			this.emailPortFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailPortFlowLayoutPanel.Controls.Add(this.emailPortLabel);
			this.emailPortFlowLayoutPanel.Controls.Add(this.emailPortTextBox);
			this.emailPortFlowLayoutPanel.Location = new System.Drawing.Point(0, 29);
			this.emailPortFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.emailPortFlowLayoutPanel.Name = "emailPortFlowLayoutPanel";
			this.emailPortFlowLayoutPanel.Size = new System.Drawing.Size(166, 23);
			this.emailPortFlowLayoutPanel.TabIndex = 1;
			this.emailPortFlowLayoutPanel.WrapContents = false;
			// 
			// emailPortLabel
			// 
			this.emailPortLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.emailPortLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailPortLabel.Location = new System.Drawing.Point(0, 3);
			this.emailPortLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailPortLabel.Name = "emailPortLabel";
			this.emailPortLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.emailPortLabel.Size = new System.Drawing.Size(96, 17);
			this.emailPortLabel.TabIndex = 0;
			this.emailPortLabel.Text = "Port";
			// 
			// emailPortTextBox
			// 
			this.emailPortTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpAccountClientBindingSource, "Port", true));
			this.emailPortTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailPortTextBox.Location = new System.Drawing.Point(102, 0);
			this.emailPortTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailPortTextBox.Name = "emailPortTextBox";
			this.emailPortTextBox.Size = new System.Drawing.Size(64, 23);
			this.emailPortTextBox.TabIndex = 1;
			// 
			// emailUsernameFlowLayoutPanel
			// 
			this.emailUsernameFlowLayoutPanel.AutoSize = true;
			this.emailUsernameFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailUsernameFlowLayoutPanel.Controls.Add(this.emailUsernameLabel);
			this.emailUsernameFlowLayoutPanel.Controls.Add(this.emailUsernameTextBox);
			this.emailUsernameFlowLayoutPanel.Location = new System.Drawing.Point(0, 58);
			this.emailUsernameFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.emailUsernameFlowLayoutPanel.Name = "emailUsernameFlowLayoutPanel";
			this.emailUsernameFlowLayoutPanel.Size = new System.Drawing.Size(344, 23);
			this.emailUsernameFlowLayoutPanel.TabIndex = 2;
			this.emailUsernameFlowLayoutPanel.WrapContents = false;
			// 
			// emailUsernameLabel
			// 
			this.emailUsernameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.emailUsernameLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailUsernameLabel.Location = new System.Drawing.Point(0, 3);
			this.emailUsernameLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailUsernameLabel.Name = "emailUsernameLabel";
			this.emailUsernameLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.emailUsernameLabel.Size = new System.Drawing.Size(96, 17);
			this.emailUsernameLabel.TabIndex = 0;
			this.emailUsernameLabel.Text = "Username";
			// 
			// emailUsernameTextBox
			// 
			this.emailUsernameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpAccountClientBindingSource, "UserName", true));
			this.emailUsernameTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailUsernameTextBox.Location = new System.Drawing.Point(102, 0);
			this.emailUsernameTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailUsernameTextBox.Name = "emailUsernameTextBox";
			this.emailUsernameTextBox.Size = new System.Drawing.Size(242, 23);
			this.emailUsernameTextBox.TabIndex = 1;
			// 
			// emailPasswordFlowLayoutPanel
			// 
			this.emailPasswordFlowLayoutPanel.AutoSize = true;
			this.emailPasswordFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailPasswordFlowLayoutPanel.Controls.Add(this.emailPasswordLabel);
			this.emailPasswordFlowLayoutPanel.Controls.Add(this.emailPasswordTextBox);
			this.emailPasswordFlowLayoutPanel.Location = new System.Drawing.Point(0, 87);
			this.emailPasswordFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.emailPasswordFlowLayoutPanel.Name = "emailPasswordFlowLayoutPanel";
			this.emailPasswordFlowLayoutPanel.Size = new System.Drawing.Size(344, 23);
			this.emailPasswordFlowLayoutPanel.TabIndex = 3;
			this.emailPasswordFlowLayoutPanel.WrapContents = false;
			// 
			// emailPasswordLabel
			// 
			this.emailPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.emailPasswordLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailPasswordLabel.Location = new System.Drawing.Point(0, 3);
			this.emailPasswordLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailPasswordLabel.Name = "emailPasswordLabel";
			this.emailPasswordLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.emailPasswordLabel.Size = new System.Drawing.Size(96, 17);
			this.emailPasswordLabel.TabIndex = 0;
			this.emailPasswordLabel.Text = "Password";
			// 
			// emailPasswordTextBox
			// 
			this.emailPasswordTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpAccountClientBindingSource, "Password", true));
			this.emailPasswordTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailPasswordTextBox.Location = new System.Drawing.Point(102, 0);
			this.emailPasswordTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailPasswordTextBox.Name = "emailPasswordTextBox";
			this.emailPasswordTextBox.Size = new System.Drawing.Size(242, 23);
			this.emailPasswordTextBox.TabIndex = 1;
			this.emailPasswordTextBox.UseSystemPasswordChar = true;
			// 
			// emailFromAddressFlowLayoutPanel
			// 
			this.emailFromAddressFlowLayoutPanel.AutoSize = true;
			this.emailFromAddressFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailFromAddressFlowLayoutPanel.Controls.Add(this.emailFromAddressLabel);
			this.emailFromAddressFlowLayoutPanel.Controls.Add(this.emailFromAddressTextBox);
			this.emailFromAddressFlowLayoutPanel.Location = new System.Drawing.Point(0, 116);
			this.emailFromAddressFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.emailFromAddressFlowLayoutPanel.Name = "emailFromAddressFlowLayoutPanel";
			this.emailFromAddressFlowLayoutPanel.Size = new System.Drawing.Size(344, 23);
			this.emailFromAddressFlowLayoutPanel.TabIndex = 4;
			this.emailFromAddressFlowLayoutPanel.WrapContents = false;
			// 
			// emailFromAddressLabel
			// 
			this.emailFromAddressLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.emailFromAddressLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailFromAddressLabel.Location = new System.Drawing.Point(0, 3);
			this.emailFromAddressLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailFromAddressLabel.Name = "emailFromAddressLabel";
			this.emailFromAddressLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.emailFromAddressLabel.Size = new System.Drawing.Size(96, 17);
			this.emailFromAddressLabel.TabIndex = 0;
			this.emailFromAddressLabel.Text = "From address";
			// 
			// emailFromAddressTextBox
			// 
			this.emailFromAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpAccountClientBindingSource, "FromAddress", true));
			this.emailFromAddressTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailFromAddressTextBox.Location = new System.Drawing.Point(102, 0);
			this.emailFromAddressTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailFromAddressTextBox.Name = "emailFromAddressTextBox";
			this.emailFromAddressTextBox.Size = new System.Drawing.Size(242, 23);
			this.emailFromAddressTextBox.TabIndex = 1;
			// 
			// emailToAddressFlowLayoutPanel
			// 
			this.emailToAddressFlowLayoutPanel.AutoSize = true;
			this.emailToAddressFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailToAddressFlowLayoutPanel.Controls.Add(this.emailToAddressLabel);
			this.emailToAddressFlowLayoutPanel.Controls.Add(this.emailToAddressTextBox);
			this.emailToAddressFlowLayoutPanel.Location = new System.Drawing.Point(0, 145);
			this.emailToAddressFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.emailToAddressFlowLayoutPanel.Name = "emailToAddressFlowLayoutPanel";
			this.emailToAddressFlowLayoutPanel.Size = new System.Drawing.Size(344, 23);
			this.emailToAddressFlowLayoutPanel.TabIndex = 5;
			this.emailToAddressFlowLayoutPanel.WrapContents = false;
			// 
			// emailToAddressLabel
			// 
			this.emailToAddressLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.emailToAddressLabel.AutoSize = true;
			this.emailToAddressLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailToAddressLabel.Location = new System.Drawing.Point(0, 3);
			this.emailToAddressLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailToAddressLabel.Name = "emailToAddressLabel";
			this.emailToAddressLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.emailToAddressLabel.Size = new System.Drawing.Size(96, 17);
			this.emailToAddressLabel.TabIndex = 0;
			this.emailToAddressLabel.Text = "To address (SBD)";
			this.emailToAddressLabel.Resize += new System.EventHandler(this.OnEmailToAddressLabelResize);
			// 
			// emailToAddressTextBox
			// 
			this.emailToAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.smtpAccountClientBindingSource, "SbdToAddress", true));
			this.emailToAddressTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailToAddressTextBox.Location = new System.Drawing.Point(102, 0);
			this.emailToAddressTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailToAddressTextBox.Name = "emailToAddressTextBox";
			this.emailToAddressTextBox.Size = new System.Drawing.Size(242, 23);
			this.emailToAddressTextBox.TabIndex = 1;
			this.emailToAddressTextBox.Leave += new System.EventHandler(this.OnEmailToAddressTextBoxLeave);
			// 
			// emailCheckBoxesFlowLayoutPanel
			// 
			this.emailCheckBoxesFlowLayoutPanel.AutoSize = true;
			this.emailCheckBoxesFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emailCheckBoxesFlowLayoutPanel.Controls.Add(this.emailRequiresAuthenticationCheckBox);
			this.emailCheckBoxesFlowLayoutPanel.Controls.Add(this.emailUseSslCheckBox);
			this.emailCheckBoxesFlowLayoutPanel.Location = new System.Drawing.Point(0, 178);
			this.emailCheckBoxesFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.emailCheckBoxesFlowLayoutPanel.Name = "emailCheckBoxesFlowLayoutPanel";
			this.emailCheckBoxesFlowLayoutPanel.Size = new System.Drawing.Size(223, 19);
			this.emailCheckBoxesFlowLayoutPanel.TabIndex = 6;
			this.emailCheckBoxesFlowLayoutPanel.WrapContents = false;
			// 
			// emailRequiresAuthenticationCheckBox
			// 
			this.emailRequiresAuthenticationCheckBox.AutoSize = true;
			this.emailRequiresAuthenticationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.smtpAccountClientBindingSource, "RequiresAuthentication", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.emailRequiresAuthenticationCheckBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailRequiresAuthenticationCheckBox.Location = new System.Drawing.Point(0, 0);
			this.emailRequiresAuthenticationCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.emailRequiresAuthenticationCheckBox.Name = "emailRequiresAuthenticationCheckBox";
			this.emailRequiresAuthenticationCheckBox.Size = new System.Drawing.Size(151, 19);
			this.emailRequiresAuthenticationCheckBox.TabIndex = 0;
			this.emailRequiresAuthenticationCheckBox.Text = "Requires authentication";
			this.emailRequiresAuthenticationCheckBox.UseVisualStyleBackColor = true;
			// 
			// emailUseSslCheckBox
			// 
			this.emailUseSslCheckBox.AutoSize = true;
			this.emailUseSslCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.smtpAccountClientBindingSource, "UseSsl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.emailUseSslCheckBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailUseSslCheckBox.Location = new System.Drawing.Point(157, 0);
			this.emailUseSslCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.emailUseSslCheckBox.Name = "emailUseSslCheckBox";
			this.emailUseSslCheckBox.Size = new System.Drawing.Size(66, 19);
			this.emailUseSslCheckBox.TabIndex = 1;
			this.emailUseSslCheckBox.Text = "Use SSL";
			this.emailUseSslCheckBox.UseVisualStyleBackColor = true;
			// 
			// directGroupBox
			// 
			this.directGroupBox.Controls.Add(this.directFlowLayoutPanel);
			this.directGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directGroupBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.directGroupBox.Location = new System.Drawing.Point(10, 249);
			this.directGroupBox.Margin = new System.Windows.Forms.Padding(0);
			this.directGroupBox.Name = "directGroupBox";
			this.directGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.directGroupBox.Size = new System.Drawing.Size(364, 89);
			this.directGroupBox.TabIndex = 1;
			this.directGroupBox.TabStop = false;
			this.directGroupBox.Text = "Direct IP Settings";
			// 
			// directFlowLayoutPanel
			// 
			this.directFlowLayoutPanel.Controls.Add(this.directHostFlowLayoutPanel);
			this.directFlowLayoutPanel.Controls.Add(this.directPortFlowLayoutPanel);
			this.directFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.directFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.directFlowLayoutPanel.Location = new System.Drawing.Point(10, 26);
			this.directFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.directFlowLayoutPanel.Name = "directFlowLayoutPanel";
			this.directFlowLayoutPanel.Size = new System.Drawing.Size(344, 53);
			this.directFlowLayoutPanel.TabIndex = 0;
			this.directFlowLayoutPanel.WrapContents = false;
			this.directFlowLayoutPanel.Resize += new System.EventHandler(this.OnDirectFlowLayoutPanelResize);
			// 
			// directHostFlowLayoutPanel
			// 
			this.directHostFlowLayoutPanel.AutoSize = true;
			this.directHostFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.directHostFlowLayoutPanel.Controls.Add(this.directHostLabel);
			this.directHostFlowLayoutPanel.Controls.Add(this.directHostTextBox);
			this.directHostFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.directHostFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.directHostFlowLayoutPanel.Name = "directHostFlowLayoutPanel";
			this.directHostFlowLayoutPanel.Size = new System.Drawing.Size(344, 23);
			this.directHostFlowLayoutPanel.TabIndex = 0;
			this.directHostFlowLayoutPanel.WrapContents = false;
			// 
			// directHostLabel
			// 
			this.directHostLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.directHostLabel.AutoSize = true;
			this.directHostLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.directHostLabel.Location = new System.Drawing.Point(0, 3);
			this.directHostLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.directHostLabel.Name = "directHostLabel";
			this.directHostLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.directHostLabel.Size = new System.Drawing.Size(32, 17);
			this.directHostLabel.TabIndex = 0;
			this.directHostLabel.Text = "Host";
			this.directHostLabel.Resize += new System.EventHandler(this.OnDirectHostLabelResize);
			// 
			// directHostTextBox
			// 
			this.directHostTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sbdDirectIPClientBindingSource, "Host", true));
			this.directHostTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.directHostTextBox.Location = new System.Drawing.Point(38, 0);
			this.directHostTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.directHostTextBox.Name = "directHostTextBox";
			this.directHostTextBox.Size = new System.Drawing.Size(306, 23);
			this.directHostTextBox.TabIndex = 1;
			// 
			// sbdDirectIPClientBindingSource
			// 
			this.sbdDirectIPClientBindingSource.DataSource = typeof(Ixretec.SbdDirectIP.SbdDirectIPClient);
			// 
			// directPortFlowLayoutPanel
			// 
			this.directPortFlowLayoutPanel.AutoSize = true;
			this.directPortFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.directPortFlowLayoutPanel.Controls.Add(this.directPortLabel);
			this.directPortFlowLayoutPanel.Controls.Add(this.directPortTextBox);
			this.directPortFlowLayoutPanel.Location = new System.Drawing.Point(0, 29);
			this.directPortFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.directPortFlowLayoutPanel.Name = "directPortFlowLayoutPanel";
			this.directPortFlowLayoutPanel.Size = new System.Drawing.Size(103, 23);
			this.directPortFlowLayoutPanel.TabIndex = 1;
			this.directPortFlowLayoutPanel.WrapContents = false;
			// 
			// directPortLabel
			// 
			this.directPortLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.directPortLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.directPortLabel.Location = new System.Drawing.Point(0, 3);
			this.directPortLabel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.directPortLabel.Name = "directPortLabel";
			this.directPortLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.directPortLabel.Size = new System.Drawing.Size(32, 17);
			this.directPortLabel.TabIndex = 0;
			this.directPortLabel.Text = "Port";
			// 
			// directPortTextBox
			// 
			this.directPortTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.sbdDirectIPClientBindingSource, "Port", true));
			this.directPortTextBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.directPortTextBox.Location = new System.Drawing.Point(38, 0);
			this.directPortTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.directPortTextBox.Name = "directPortTextBox";
			this.directPortTextBox.Size = new System.Drawing.Size(65, 23);
			this.directPortTextBox.TabIndex = 1;
			// 
			// defaultSettingsBindingSource
			// 
			this.defaultSettingsBindingSource.DataSource = typeof(Ixretec.Settings);
			// 
			// buttonsFlowLayoutPanel
			// 
			this.buttonsFlowLayoutPanel.AutoSize = true;
			this.buttonsFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonsFlowLayoutPanel.Controls.Add(this.cancelButton);
			this.buttonsFlowLayoutPanel.Controls.Add(this.okButton);
			this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(10, 338);
			this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
			this.buttonsFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(364, 31);
			this.buttonsFlowLayoutPanel.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.AutoSize = true;
			this.cancelButton.Location = new System.Drawing.Point(289, 6);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.okButton.AutoSize = true;
			this.okButton.Location = new System.Drawing.Point(208, 6);
			this.okButton.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OnOkButtonClick);
			// 
			// spacerPanel
			// 
			this.spacerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.spacerPanel.Location = new System.Drawing.Point(10, 243);
			this.spacerPanel.Name = "spacerPanel";
			this.spacerPanel.Size = new System.Drawing.Size(364, 6);
			this.spacerPanel.TabIndex = 2;
			// 
			// SendingSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(384, 379);
			this.Controls.Add(this.directGroupBox);
			this.Controls.Add(this.spacerPanel);
			this.Controls.Add(this.emailGroupBox);
			this.Controls.Add(this.buttonsFlowLayoutPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(400, 415);
			this.Name = "SendingSettingsForm";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sender Settings";
			this.Deactivate += new System.EventHandler(this.OnFormDeactivate);
			this.emailGroupBox.ResumeLayout(false);
			this.emailFlowLayoutPanel.ResumeLayout(false);
			this.emailFlowLayoutPanel.PerformLayout();
			this.emailHostFlowLayoutPanel.ResumeLayout(false);
			this.emailHostFlowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.smtpAccountClientBindingSource)).EndInit();
			this.emailPortFlowLayoutPanel.ResumeLayout(false);
			this.emailPortFlowLayoutPanel.PerformLayout();
			this.emailUsernameFlowLayoutPanel.ResumeLayout(false);
			this.emailUsernameFlowLayoutPanel.PerformLayout();
			this.emailPasswordFlowLayoutPanel.ResumeLayout(false);
			this.emailPasswordFlowLayoutPanel.PerformLayout();
			this.emailFromAddressFlowLayoutPanel.ResumeLayout(false);
			this.emailFromAddressFlowLayoutPanel.PerformLayout();
			this.emailToAddressFlowLayoutPanel.ResumeLayout(false);
			this.emailToAddressFlowLayoutPanel.PerformLayout();
			this.emailCheckBoxesFlowLayoutPanel.ResumeLayout(false);
			this.emailCheckBoxesFlowLayoutPanel.PerformLayout();
			this.directGroupBox.ResumeLayout(false);
			this.directFlowLayoutPanel.ResumeLayout(false);
			this.directFlowLayoutPanel.PerformLayout();
			this.directHostFlowLayoutPanel.ResumeLayout(false);
			this.directHostFlowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sbdDirectIPClientBindingSource)).EndInit();
			this.directPortFlowLayoutPanel.ResumeLayout(false);
			this.directPortFlowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.defaultSettingsBindingSource)).EndInit();
			this.buttonsFlowLayoutPanel.ResumeLayout(false);
			this.buttonsFlowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private IContainer components;
		private GroupBox emailGroupBox;
		private TextBox emailHostTextBox;
		private Label emailToAddressLabel;
		private Label emailHostLabel;
		private TextBox emailPasswordTextBox;
		private Label emailPasswordLabel;
		private TextBox emailUsernameTextBox;
		private Label emailUsernameLabel;
		private TextBox emailFromAddressTextBox;
		private Label emailFromAddressLabel;
		private CheckBox emailUseSslCheckBox;
		private GroupBox directGroupBox;
		private Label directHostLabel;
		private Label directPortLabel;
		private TextBox directHostTextBox;
		private TextBox emailToAddressTextBox;
		private BindingSource defaultSettingsBindingSource;
		private BindingSource smtpAccountClientBindingSource;
		private CheckBox emailRequiresAuthenticationCheckBox;
		private TextBox emailPortTextBox;
		private Label emailPortLabel;
		private TextBox directPortTextBox;
		private BindingSource sbdDirectIPClientBindingSource;
		private FlowLayoutPanel buttonsFlowLayoutPanel;
		private FlowLayoutPanel emailCheckBoxesFlowLayoutPanel;
		private FlowLayoutPanel directFlowLayoutPanel;
		private FlowLayoutPanel directHostFlowLayoutPanel;
		private FlowLayoutPanel directPortFlowLayoutPanel;
		private FlowLayoutPanel emailFlowLayoutPanel;
		private FlowLayoutPanel emailToAddressFlowLayoutPanel;
		private FlowLayoutPanel emailPasswordFlowLayoutPanel;
		private FlowLayoutPanel emailPortFlowLayoutPanel;
		private FlowLayoutPanel emailHostFlowLayoutPanel;
		private FlowLayoutPanel emailFromAddressFlowLayoutPanel;
		private FlowLayoutPanel emailUsernameFlowLayoutPanel;
		private Panel spacerPanel;
		private Button cancelButton;
		private Button okButton;
	}
}
