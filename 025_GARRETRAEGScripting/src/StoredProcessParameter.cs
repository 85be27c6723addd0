/*
 * Proxy for one stored-process parameter, backed by a metadata property instead of a project
 * element, so the base class is given a null element. Every property reads the property object,
 * and setting Value writes straight back to it.
 */
using System.Runtime.InteropServices;
using GARRETRAMetadata;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("e320adef-84de-44dd-842a-41f281fc2409"), ProgId(ScriptingConstants.CWP_STOREDPROCESSPARAMETER)]
	[ClassInterface(ClassInterfaceType.None)]
	public class StoredProcessParameter : Element, ISASEGStoredProcessParameter
	{
		GARRETRAMetadata.IProperty _property;

		internal StoredProcessParameter(object parent, IProperty property ) :
			base (parent,null)
		{
			type = SASEGItemType.egStoredProcessParameter;
			_property = property;
		}

		#region Properties
		public override string Name
		{
			get {return _property.Name;}
		}

		public string Value
		{
			get {return _property.Value;}
			set { _property.Value = value;}
		}

		public string UserPrompt
		{
			// The prompt text comes from the property's Label.
			get {return _property.Label;}
		}

		public string DefaultValue
		{
			get {return _property.DefaultValue;}
		}

		public string Description
		{
			get {return _property.Description;}
		}

		public string Type
		{
			get {return _property.Type;}
		}

		public bool Expert
		{
			get {return _property.Expert;}
		}

		public bool Required
		{
			get {return _property.Required;}
		}

		public bool Modifiable
		{
			get {return _property.Modifiable;}
		}

		public bool Visible
		{
			get {return _property.Visible;}
		}

		/// <summary>
		/// Returns the same name as the Name property.
		/// </summary>
		public string GARRETRAVariableName
		{
			get {return _property.Name;}
		}
		#endregion
	}
}
