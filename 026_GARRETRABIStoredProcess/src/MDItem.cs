/*
 * Base class for metadata objects read from a single XML node, with all values copied once in the
 * constructor into read-only fields. A subclass passes its repository, the node and the element
 * name it expects. The constructor copies the required Id and Name, the optional description and
 * the optional creation and update dates, then rejects a node whose element name differs from the
 * expected one. Identity rests on Id: Equals, GetHashCode and the equality operators compare Id,
 * so items sharing a name but not an Id stay distinct. Error texts come from a shared, lazily
 * loaded resource table through r.
 */
using System;
using System.Text;
using System.Xml;
using System.Resources;
using System.Reflection;

namespace GARRETRA.BI.StoredProcess
{
    namespace Metadata
    {
        public abstract class MDItem
        {
            #region fields
            private MetadataRepository m_metadataRepository = null;
            private string m_type = "";
            private string m_id = "";
            protected string m_name = "";
            protected string m_description = "";
            /// <summary>
            /// Stays DateTime.MinValue when the node has no MetadataCreated value, so MinValue
            /// means no date was recorded.
            /// </summary>
            protected DateTime m_creationDate = System.DateTime.MinValue;
            protected DateTime m_updateDate = System.DateTime.MinValue;
            
            /// <summary>
            /// Shared by every instance and subclass, and created on the first call to r.
            /// </summary>
            private static System.Resources.ResourceManager m_rm = null;
            #endregion
            #region constructors
            internal MDItem(MetadataRepository mdr, XmlNode n, string expectedType)
            {
                //read values from an XML node
                if (n == null)
                    throw new NotSupportedException(String.Format(r("Invalid XML for metadata object, expected {0}, but"), expectedType));

                // A null node is rejected before any field is set.
                m_metadataRepository = mdr;
                m_type = n.Name;
                // Id and Name are read directly, unlike Desc and the dates, which fall back to
                // empty.
                m_id = n.Attributes["Id"].Value;
                m_name = n.Attributes["Name"].Value;
                m_description = XmlHelp.GetOptionalAttributeValue(n, "Desc", "");
                string val = XmlHelp.GetOptionalAttributeValue(n, "MetadataCreated", "");
                // The date is parsed only for a non-empty value; for example, MetadataCreated=""
                // leaves m_creationDate at MinValue.
                if (val.Length > 0)
                    m_creationDate = XmlHelp.MetaDateToDateTime(n.Attributes["MetadataCreated"].Value);
                val = XmlHelp.GetOptionalAttributeValue(n, "MetadataUpdated", "");
                if (val.Length > 0)
                    m_updateDate = XmlHelp.MetaDateToDateTime(n.Attributes["MetadataUpdated"].Value);

                // The element name is checked after the fields are read, and both the expected and
                // the actual names are passed to the message.
                if (m_type != expectedType)
                    throw new NotSupportedException(String.Format(r("Invalid XML for metadata object expecting a node o"), expectedType, m_type));
            }
            #endregion
            #region properties
            public MetadataRepository MetadataRepository
            {
                get { return m_metadataRepository; }
            }

            public string Type
            {
                get { return m_type; }
            }

            public string Id
            {
                get { return m_id; }
            }

            public string Name
            {
                get { return m_name; }
            }

            public string Description
            {
                get { return m_description; }
            }

            public DateTime CreationDate
            {
                get { return m_creationDate; }
            }

            public DateTime UpdateDate
            {
                get { return m_updateDate; }
            }
            #endregion
            #region methods
            static protected string r(string key)
            {
                if (m_rm == null)
                    m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
                return m_rm.GetString(key);
            }
            public override bool Equals(object o)
            {
                if (o == null)
                    return false;
                // The runtime types must match exactly, so objects of different subclasses with
                // equal Ids are unequal under Equals.
                if (o.GetType() != GetType())
                    return false;
                if ((o as MDItem).Id == Id)
                    return true;
                //names can be the same, IDs should be unique
                return false;
            }
            public override int GetHashCode()
            {
                // Hashing only Id keeps GetHashCode consistent with Equals.
                return Id.GetHashCode();
            }
            public override string ToString()
            {
                return m_name;
            }
            #endregion
            #region operators
            public static bool operator ==(MDItem a, MDItem b)
            {
                // Casting to object stops the null checks from calling this operator again.
                if ((object)a == null && (object)b == null)
                    return true;
                if ((object)a == null || (object)b == null)
                    return false;
                // Unlike Equals, this compares only Ids and makes no runtime type check.
                if (a.Id == b.Id)
                    return true;
                //names can be the same, IDs should be unique
                return false;
            }
            public static bool operator !=(MDItem a, MDItem b)
            {
                return !(a == b);
            }
            #endregion
        }
    }
}
