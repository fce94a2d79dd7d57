/*
 * Maps row IDs to parameter providers as an ordered, observable list of key-value pairs.
 * SetParameterProvider replaces an existing entry instead of adding a second one for the same row,
 * and a null provider removes the row's entry. Equality depends on order and compares providers
 * through IParameterProvider.ParamEquals. Serialization writes one Pair element per entry, holding
 * the row ID and the provider's own XML, and deserialization rebuilds the list from that shape.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SelroLia.Model.Data.ProductStructure
{
    public class ParamProviderMap : ObservableCollection<KeyValuePairS<Guid, IParameterProvider>>, ICloneable
    {
        public ParamProviderMap()
        {
        }

        #region Comparing
        public static bool operator ==(ParamProviderMap left, ParamProviderMap right)
        {
            if (Object.ReferenceEquals(left, right))
                return true;
            if (((object)left == null) || (object)right == null)
                return false;
            // Pairs are compared position by position, so two maps with the same entries in a
            // different order are not equal.
            if (left.Count != right.Count)
                return false;
            for (int i = 0; i < left.Count; ++i)
            {
                if (left[i].Key != right[i].Key)
                    return false;
                if (!IParameterProvider.ParamEquals(left[i].Value, right[i].Value))
                    return false;
            }
            return true;
        }

        public static bool operator !=(ParamProviderMap left, ParamProviderMap right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ParamProviderMap))
                return false;
            return (obj as ParamProviderMap) == (this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        /// <summary>
        /// Searches linearly by row ID. A found entry is replaced, or removed when the new provider
        /// is null. If none is found, a non-null provider is appended and a null one does nothing.
        /// Example: setting row A to null on a map holding [A, B] leaves [B].
        /// </summary>
        public void SetParameterProvider(Guid rowID, IParameterProvider pParamProvider)
        {
            for (int i = 0; i < this.Count; ++i)
            {
                if (this[i].Key == rowID)
                {
                    if (pParamProvider != null)
                    {
                        this[i].Value = pParamProvider;
                    }
                    else
                    {
                        // Returning straight after RemoveAt keeps the loop from going on over
                        // indices that have just shifted.
                        RemoveAt(i);
                    }
                    return;
                }
            }
            if (pParamProvider != null)
            {
                this.Add(new KeyValuePairS<Guid, IParameterProvider>(rowID, pParamProvider));
            }
        }

        /// <summary>
        /// Returns the first match, or null when the row has no provider.
        /// </summary>
        public IParameterProvider GetParameterProvider(Guid rowID)
        {
            foreach (var elem in this)
            {
                if (elem.Key == rowID)
                    return elem.Value;
            }
            return null;
        }

        public void DeleteParameterProvider(Guid rowID)
        {
            for (int i = 0; i < this.Count; ++i)
            {
                if (this[i].Key == rowID)
                {
                    RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes the provider of every row listed in rowInfos that has one, and skips rows that
        /// are not in the map. Each row costs two linear scans, one to look up and one to delete.
        /// </summary>
        public void DeleteOutdatedProviders(IEnumerable<RowDescriptor> rowInfos)
        {
            foreach (var rowInfo in rowInfos)
            {
                if (this.GetParameterProvider(rowInfo.UID) != null)
                {
                    this.DeleteParameterProvider(rowInfo.UID);
                    continue;
                }
            }
        }

        #region serialization
        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("ParamProviderMap");
            foreach (var elem in this)
            {
                writer.WriteStartElement("Pair");
                {
                    // The "D" format writes the GUID as 32 hex digits separated by hyphens.
                    writer.WriteAttributeString("RowID", elem.Key.ToString("D"));
                    // Entries added through SetParameterProvider or XMLDeserialize never carry a
                    // null provider, since both refuse null.
                    elem.Value.XMLSerialize(writer);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement element)
        {
            // The map is cleared before the name check, so a wrong element leaves it empty. A
            // failure part-way through keeps the pairs read so far.
            this.Clear();

            if (element.Name != "ParamProviderMap")
                return false;

            foreach (var i in element)
            {
                XmlElement ael = i as XmlElement;
                if (ael != null)
                {
                    // Only element children count, so whitespace and comments between pairs are
                    // ignored. Any other element name stops the whole read with false.
                    if (ael.Name != "Pair")
                        return false;
                    KeyValuePairS<Guid, IParameterProvider> pair = new KeyValuePairS<Guid, IParameterProvider>();
                    pair.Key = TFXmlHelper.ReadGuidAttribute(ael, "RowID");
                    foreach (var j in ael)
                    {
                        XmlElement xdel = j as XmlElement;
                        if (xdel != null)
                        {
                            // Only the first child element of a Pair becomes the provider, and
                            // later elements are ignored.
                            pair.Value = IParameterProvider.XMLCreateAndDeserialize(xdel);
                            break;
                        }
                    }
                    if (pair.Value == null)
                    {
                        return false;
                    }
                    this.Add(pair);
                }
            }
            return true;
        }
        #endregion
        public object Clone()
        {
            return Copy();
        }
        public ParamProviderMap Copy()
        {
            ParamProviderMap pm = new ParamProviderMap();

            foreach (var kv in this)
            {
                // Each provider is cloned, so the copy can change without touching this map's
                // providers. The cast throws if a provider's Clone returns an object that is not
                // an IParameterProvider.
                pm.Add(new KeyValuePairS<Guid, IParameterProvider>(kv.Key, (IParameterProvider)kv.Value.Clone()));
            }

            return pm;
        }
    }
}
