/*
 * Wraps a project container element for scripts, exposing its child items, its notes, a run call
 * and a numeric container type. The constructor only stores the element and sets the item type.
 * The child list stays null until Init is called with the project collection, which builds one
 * proxy for each element found in the container. ContainerType translates the project-side enum
 * into the scripting enum and returns it as an int.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("")]
    [Guid("5c91288d-670a-485f-ac23-5d544ac37f09")]
    public class Container : Element, ISASEGContainer
    {
        /// <summary>
        /// Filled by Init; until Init has run, this field and so the Items property are null.
        /// </summary>
        private ProjectItems _containertItems;
        internal Container(object parent, ContainerElement element)
            : base(parent, element)
        {
            type = SASEGItemType.egContainer;
        }
        internal ContainerElement Element
        {
            get { return (ContainerElement)element; }
            set { element = value; }
        }

        /// <summary>
        /// Base initialisation runs first, then the item list is rebuilt from scratch, so a
        /// repeated call replaces the previous list rather than extending it.
        /// </summary>
        internal override void Init(ProjectCollection pc)
        {
            base.Init(pc);
            
            _containertItems = new ProjectItems(this);
            // Children are looked up through the project collection by the wrapped element's ID.
            ArrayList childrenList = pc.GetAllElementsInContainer(((GARRETRA.EG.ProjectElements.Element)Element).ID);
            
            foreach (GARRETRA.EG.ProjectElements.Element why in childrenList)
            {
                Element el = ElementProxyFactory.CreateProxy(this, why, true);
                // CreateProxy can return null for an element it does not wrap, and such children
                // are skipped instead of added.
                if (el != null)
                {
                    _containertItems.AddElement(el);
                }
            }
        }

        #region ISASEGContainer Members

        public void Run()
        {
            Application.RunElement(this.Element);
        }

        public ISASEGProjectItems Items
        {
            get
            {
                return _containertItems;
            }
        }

        public ISASEGNotes Notes
        {
            get
            {
                return notes;
            }
        }

        public int ContainerType
        {
            get
            {
               
                ContainerType returnedContainerType;

                // Any value not listed below falls back to the process-flow type, so this getter
                // never throws; for example an unlisted container kind reads the same as PFV.
                switch (this.Element.TypeOfContainer)
                {

                    case (GARRETRA.EG.ProjectElements.ContainerType.PFV):
                        returnedContainerType = Scripting.ContainerType.ContainerTypeProcessFlow;
                        break;

                    case (GARRETRA.EG.ProjectElements.ContainerType.PUBLISH):
                        returnedContainerType = Scripting.ContainerType.ContainerTypePublish;
                        break;

                    case (GARRETRA.EG.ProjectElements.ContainerType.DOCUMENT):
                        returnedContainerType = Scripting.ContainerType.ContainerTypeDocument;
                        break;

                    case (GARRETRA.EG.ProjectElements.ContainerType.REPORT):
                        returnedContainerType = Scripting.ContainerType.ContainerTypeReport;
                        break;

                    case (GARRETRA.EG.ProjectElements.ContainerType.SCHEDULEFOLDER):
                        returnedContainerType = Scripting.ContainerType.ContainerTypeSchedule;
                        break;

                    case (GARRETRA.EG.ProjectElements.ContainerType.ORDERLIST):
                        returnedContainerType = Scripting.ContainerType.ContainerTypeOrderList;
                        break;

                    default:
                        returnedContainerType = Scripting.ContainerType.ContainerTypeProcessFlow;
                        break;
                }

                return (int)returnedContainerType;
            }
        }

        #endregion
    }
}
