/*
 * Looks up providers in two levels: from parameter ID to a ParamProviderMap, and from row ID to a
 * provider. It is kept as an ordered, observable list of pairs. SetParameterProvider creates a
 * parameter's inner map on its first non-null provider and drops the map again once it becomes
 * empty. Equality, XML and copying each walk the outer pairs and hand the inner level to the
 * matching ParamProviderMap member.
 */
using System;
using System.Xml;
using System.Collections.ObjectModel;
namespace SelroLia.Model.Data.ProductStructure
{
    public class ParamProviderTable : ObservableCollection<KeyValuePairS<Guid, ParamProviderMap>>, ICloneable
    {
        /// <summary>
        /// Stops at the first pair with this parameter ID. The result is null when either the
        /// parameter or the row has no provider.
        /// </summary>
        public IParameterProvider GetParameterProvider(Guid paramID, Guid rowID)
        {
            foreach (var elem in this)
            {
                if (elem.Key == paramID)
                {
                    return elem.Value.GetParameterProvider(rowID);
                }
            }
            return null;
        }

        /// <summary>
        /// Example: setting (P, R) to null when P's map holds only R removes R from the map and
        /// then P's pair from the table. Setting it to a provider when P is absent appends a new
        /// pair whose map has one entry.
        /// </summary>
        public void SetParameterProvider(Guid paramID, Guid rowID, IParameterProvider pParamProvider)
        {
            bool isAddedToList = false;
            for (int i = 0; i < this.Count; ++i)
            {
                if (this[i].Key == paramID)
                {
                    isAddedToList = true;
                    this[i].Value.SetParameterProvider(rowID, pParamProvider);

                    // An inner map emptied by a null provider is removed, so this path leaves no
                    // empty maps in the table.
                    if (this[i].Value.Count == 0)
                    {
                        RemoveAt(i);
                    }
                    break;
                }
            }

            // A null provider for a parameter that is not in the table adds nothing.
            if (!isAddedToList && pParamProvider != null)
            {
                var pair = new KeyValuePairS<Guid, ParamProviderMap>(paramID, new ParamProviderMap());
                pair.Value.SetParameterProvider(rowID, pParamProvider);
                this.Add(pair);
            }
        }

        #region compare
        public static bool operator ==(ParamProviderTable left, ParamProviderTable right)
        {
            if (Object.ReferenceEquals(left, right))
                return true;

            // The casts to object keep these null checks from calling this operator again.
            if (((object)left == null) && (object)right == null)
                return true;

            if (((object)left == null) && ((object)right != null) || ((object)left != null) && ((object)right == null))
                return false;

            if (left.Count != right.Count)
                return false;
            for (int i = 0; i < left.Count; ++i)
            {
                if (left[i].Key != right[i].Key)
                    return false;
                // Uses ParamProviderMap's == operator, so inner maps are compared entry by entry
                // in order, not by reference.
                if (left[i].Value != right[i].Value)
                    return false;
            }
            return true;
        }

        public static bool operator !=(ParamProviderTable left, ParamProviderTable right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ParamProviderTable))
                return false;
            return (obj as ParamProviderTable) == (this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        #region serialization

        public void XMLSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("ParamProviderTable");
            foreach (var elem in this)
            {
                writer.WriteStartElement("Pair");
                {
                    writer.WriteAttributeString("ParamID", elem.Key.ToString("D"));
                    // The inner map writes its own ParamProviderMap element inside the Pair.
                    elem.Value.XMLSerialize(writer);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public bool XMLDeserialize(XmlElement element)
        {
            // Cleared first, so a wrong root name leaves the table empty.
            this.Clear();
            if (element.Name != "ParamProviderTable")
            {
                return false;
            }
            foreach (var i in element)
            {
                XmlElement ael = i as XmlElement;
                if (ael != null)
                {
                    if (ael.Name != "Pair")
                        return false;
                    KeyValuePairS<Guid, ParamProviderMap> pair = new KeyValuePairS<Guid, ParamProviderMap>();
                    pair.Key = TFXmlHelper.ReadGuidAttribute(ael, "ParamID");
                    // Only the first child element of a Pair is read, as the map from row to
                    // provider.
                    foreach (var j in ael)
                    {
                        XmlElement xdel = j as XmlElement;
                        if (xdel != null)
                        {
                            pair.Value = new ParamProviderMap();
                            pair.Value.XMLDeserialize(xdel);
                            break;
                        }
                    }
                    // A Pair with no child element ends the read with false, and the pairs before
                    // it stay in the table.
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
        public ParamProviderTable Copy()
        {
            ParamProviderTable pt = new ParamProviderTable();

            foreach (var kv in this)
            {
                // ParamProviderMap.Copy also clones each provider, so the result is copied down to
                // the providers.
                pt.Add(new KeyValuePairS<Guid, ParamProviderMap>(kv.Key, kv.Value.Copy()));
            }

            return pt;
        }
    }
}
