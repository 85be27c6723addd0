using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>
	/// Shows in a help box a line of help on the control under the mouse or with the focus. The
	/// lines are strings of a resource of the caller's assembly (&lt;namespace&gt;.&lt;resource name&gt;),
	/// looked up by "&lt;name&gt;.&lt;control name&gt;", where name is the one the control's owner was
	/// registered under (the form's own controls: the form name given, else the form's Name), and
	/// "&lt;section&gt;.&lt;name&gt;.&lt;control name&gt;" first when a section is given. A secondary
	/// resource is asked when the first has no line. Clicking the help box raises HelpRequested.
	/// </summary>
	public class ContextHelp
	{
		public delegate void HelpRequestedEventHandler(object sender, HelpEventArgs hlpevent);

		/// <summary>Raised when the user asks for more help from the help box.</summary>
		public event HelpRequestedEventHandler HelpRequested;

		private Control m_HelpBox;
		private ResourceManager m_Primary;
		private ResourceManager m_Secondary;
		private string m_Section;
		/// <summary>The key prefix of each control that shows help.</summary>
		private Hashtable m_Names = new Hashtable();
		/// <summary>Controls taken out of the help, with everything under them.</summary>
		private Hashtable m_Removed = new Hashtable();

		/// <param name="form">the form whose controls get help</param>
		/// <param name="helpBox">the control that shows the help</param>
		/// <param name="assembly">the assembly of the help resource</param>
		/// <param name="resourceName">the name of the help resource</param>
		/// <param name="helpPath">where the sources of the help live</param>
		/// <param name="resourceNamespace">the namespace of the help resource</param>
		public ContextHelp(Form form, Control helpBox, Assembly assembly, string resourceName, string helpPath, string resourceNamespace)
			: this(form, helpBox, assembly, resourceName, helpPath, resourceNamespace, null, null)
		{
		}

		/// <param name="section">the help section of the form</param>
		/// <param name="formName">the name the form's controls are looked up under</param>
		public ContextHelp(Form form, Control helpBox, Assembly assembly, string resourceName, string helpPath, string resourceNamespace, string section, string formName)
		{
			m_HelpBox = helpBox;
			m_Section = section;
			m_Primary = new ResourceManager(resourceNamespace + "." + resourceName, assembly);
			if (m_HelpBox != null)
				m_HelpBox.Click += new EventHandler(HelpBox_Click);
			registerMouseAndKeyboardEvents(formName != null && formName.Length > 0 ? formName : form.Name, form);
		}

		/// <summary>Sets the resource asked when the first has no line for a control.</summary>
		public void setSecondaryHelpFile(string resourceName, Assembly assembly, string resourceNamespace)
		{
			m_Secondary = new ResourceManager(resourceNamespace + "." + resourceName, assembly);
		}

		/// <summary>Gives help to the control and everything under it, under the given name.</summary>
		public void registerMouseAndKeyboardEvents(string name, Control control)
		{
			m_Removed.Remove(control);
			Register(name, control);
		}

		/// <summary>Takes the control and everything under it out of the help.</summary>
		public void removeHelpFromControl(Control control)
		{
			m_Removed[control] = true;
			Unregister(control);
		}

		private void Register(string name, Control control)
		{
			if (m_Removed.ContainsKey(control))
				return;
			if (!m_Names.ContainsKey(control))
			{
				control.MouseEnter += new EventHandler(Control_Entered);
				control.GotFocus += new EventHandler(Control_Entered);
				control.ControlAdded += new ControlEventHandler(Control_ControlAdded);
			}
			m_Names[control] = name;
			foreach (Control child in control.Controls)
				Register(name, child);
		}

		private void Unregister(Control control)
		{
			if (m_Names.ContainsKey(control))
			{
				control.MouseEnter -= new EventHandler(Control_Entered);
				control.GotFocus -= new EventHandler(Control_Entered);
				control.ControlAdded -= new ControlEventHandler(Control_ControlAdded);
				m_Names.Remove(control);
			}
			foreach (Control child in control.Controls)
				Unregister(child);
		}

		private void Control_ControlAdded(object sender, ControlEventArgs e)
		{
			string name = m_Names[sender] as string;
			if (name != null)
				Register(name, e.Control);
		}

		private void Control_Entered(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			string name = m_Names[control] as string;
			if (name == null || m_HelpBox == null)
				return;
			string key = name + "." + control.Name;
			string text = null;
			if (m_Section != null && m_Section.Length > 0)
				text = Lookup(m_Section + "." + key);
			if (text == null)
				text = Lookup(key);
			if (text != null)
				m_HelpBox.Text = text;
		}

		private string Lookup(string key)
		{
			string text = Lookup(m_Primary, key);
			if (text == null && m_Secondary != null)
				text = Lookup(m_Secondary, key);
			return text;
		}

		private static string Lookup(ResourceManager resources, string key)
		{
			try
			{
				return resources.GetString(key);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}

		private void HelpBox_Click(object sender, EventArgs e)
		{
			if (HelpRequested != null)
				HelpRequested(m_HelpBox, new HelpEventArgs(Control.MousePosition));
		}
	}
}
