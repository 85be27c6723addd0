/*
 * Wraps a cube project element for COM scripting and exposes its dimension and slice children as
 * two collections. The constructor creates both collections empty, and Init, which the proxy
 * factory calls after construction, fills them from the project collection. Until Init has run,
 * scripts see a cube with no children.
 */
using System;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;


namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("7c6028ef-ad6a-4fb7-b50f-27ae82a47c48"), ProgId(ScriptingConstants.CWP_CUBE)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Cube : Element, ISASEGCube
	{
		#region Fields
		private CubeSliceCollection _sliceColl = null;
		private CubeDetailCollection _detailColl = null;
		#endregion

		internal Cube (object parent, GARRETRA.EG.ProjectElements.Cube element ) :
			base (parent, element)
		{
			type = SASEGItemType.egCube;
			_sliceColl = new CubeSliceCollection(this);
			_detailColl = new CubeDetailCollection(this);
		}

		internal GARRETRA.EG.ProjectElements.Cube Element
		{
			get { return (GARRETRA.EG.ProjectElements.Cube) element;}
			set { element = value; }
		}

		/// <summary>
		/// Initializes the object
		/// only used when a saved object is opened
		/// </summary>
		/// <param name="pc">Project collection</param>
		internal override void Init(ProjectCollection pc)
		{
			base.Init(pc);

			// Dimensions are loaded before slices. Each child proxy is initialised with the same
			// project collection before it is added, so its tasks are already in place once the
			// child appears in a collection.
			foreach (Object obj in pc.GetCubeChildren (this.Element, GARRETRA.EG.ProjectElements.CubeChild.CHILDType.Dimension))
			{
				CubeDetail dim = new CubeDetail(this, (GARRETRA.EG.ProjectElements.CubeDetail) obj);
				dim.Init(pc);
				_detailColl.AddElement(dim);
			}

			foreach (Object obj in pc.GetCubeChildren (this.Element, GARRETRA.EG.ProjectElements.CubeChild.CHILDType.Slice))
			{
				CubeSlice slice = new CubeSlice(this, (GARRETRA.EG.ProjectElements.CubeSlice) obj);
				slice.Init(pc);
				_sliceColl.AddElement(slice);
			}
		}

		#region Properties
		public ISASEGNotes Notes
		{
			get {return notes;}
		}

		public ISASEGCubeSliceCollection CubeSliceCollection
		{
			get {return _sliceColl;}
		}

		public ISASEGCubeDetailCollection CubeDetailCollection
		{
			get {return _detailColl;}
		}

		/// <summary>
		/// Read-only: the cube's server can be read through this proxy but not changed.
		/// </summary>
		public string Server
		{
			get {return Element.CubeServer;}
		}
		#endregion
	}
}
