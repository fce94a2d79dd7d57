using System;
using System.Collections.Generic;
using System.Reflection;

namespace SelroLia.Model.Structure
{
    /// <summary>
    /// Which parameter values CopyValuesFrom copies.
    /// </summary>
    public enum CopyValuesMode
    {
        All
    }

    /// <summary>
    /// Which structure elements a load takes.
    /// </summary>
    public enum FilterOptions
    {
        All
    }

    /// <summary>
    /// What a load does when the IDs of the source element and the existing element differ.
    /// </summary>
    public enum LoadClashAction
    {
    }

    /// <summary>
    /// Whether an element comes from outside the document; the numbers are the kernel's externality.
    /// </summary>
    public enum ExternalMode
    {
    }

    /// <summary>
    /// The editor a parameter's value is edited with.
    /// </summary>
    public enum ValueEditor
    {
    }

    /// <summary>
    /// Where a parameter's list of values comes from.
    /// </summary>
    public enum ValueListSource
    {
    }

    public partial class ElementType
    {
        /// <summary>
        /// The type's unique ID.
        /// </summary>
        public unsafe Guid UID
        {
            get
            {
                Guid result = Module1.GetTypeUID(GetDocType(false));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// True for this type and for every type derived from the one with the given ID.
        /// </summary>
        public unsafe bool IsSubtypeOf(Guid id)
        {
            for (tftypes.DocType* type = GetDocType(false); type != null; type = Module1.GetSupertype(type))
                if (Module1.GetTypeUID(type) == id)
                    return true;
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// The parameter with the ID, looked up in this type and its supertypes; null when none has it.
        /// </summary>
        internal ParameterInfo findParameter(Guid id)
        {
            HostStructParameter parameter = FindParameter(p => p.Id == id);
            return parameter != null ? new ParameterInfo { ID = parameter.Id, SystemName = parameter.SystemName, DisplayName = parameter.DisplayName } : null;
        }

        internal unsafe HostStructParameter FindParameter(Predicate<HostStructParameter> match)
        {
            for (tftypes.DocType* type = GetDocType(false); type != null; type = Module1.GetSupertype(type))
            {
                HostStructParameter parameter = Module1.TypeParameters(type).Find(match);
                if (parameter != null)
                    return parameter;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Throws ArgumentException when neither this type nor a supertype has a parameter of the name.
        /// </summary>
        internal Guid GetParameterID(string parameterSystemName)
        {
            HostStructParameter parameter = FindParameter(p => p.SystemName == parameterSystemName);
            if (parameter == null)
                throw new ArgumentException(String.Format("Parameter '{0}' not found", parameterSystemName), "parameterSystemName");
            return parameter.Id;
        }

        public TypeValue GetValue(string parameterSystemName)
        {
            return new TypeValue(this, GetParameterID(parameterSystemName));
        }

        public TypeValue GetValue(Guid parameterId)
        {
            return new TypeValue(this, parameterId);
        }

        /// <summary>
        /// Runs a static method of the type with a context naming the type.
        /// </summary>
        public object RunMethod(Guid methodId, object[] parameters)
        {
            return RunMethod(methodId, new MethodCallContext { Document = Document, ElementType = this, Parameters = parameters });
        }

        /// <summary>
        /// The method is looked up in this type and its supertypes and loaded through
        /// Module1.TryLoadStaticMethod; it gets the context when it takes one.
        /// </summary>
        internal unsafe object RunMethod(Guid methodId, MethodCallContext context)
        {
            HostMethod method = null;
            for (tftypes.DocType* type = GetDocType(false); type != null && method == null; type = Module1.GetSupertype(type))
                method = Module1.TypeMethods(type).Find(m => m.Id == methodId);
            GC.KeepAlive(this);
            if (method == null)
                throw new ArgumentException(String.Format("Method {0} not found", methodId), "methodId");

            bool needContext = false;
            System.Reflection.MethodInfo info = Module1.TryLoadStaticMethod(method.AssemblyName, method.TypeName, method.MethodName, ref needContext);
            if (info == null)
                throw new InvalidOperationException(String.Format("Can't load method {0}.{1} from {2}", method.TypeName, method.MethodName, method.AssemblyName));

            try
            {
                return info.Invoke(null, needContext ? new object[] { context } : null);
            }
            catch (TargetInvocationException exc)
            {
                throw exc.InnerException;
            }
        }
    }

    public partial class Element
    {
        public unsafe ElementType ElementType
        {
            get
            {
                ElementType result = Module1.ModelObjectFromPointer<ElementType>((CTFObject*)Module1.GetInstanceType(GetInstance(false)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public ElementValue GetValue(string parameterSystemName)
        {
            return new ElementValue(this, ElementType.GetParameterID(parameterSystemName));
        }

        public ElementValue GetValue(Guid parameterId)
        {
            return new ElementValue(this, parameterId);
        }

        /// <summary>
        /// Runs a static method of the element's type with a context naming the element.
        /// </summary>
        public object RunMethod(Guid methodId, object[] parameters)
        {
            ElementType type = ElementType;
            return type.RunMethod(methodId, new MethodCallContext { Document = Document, ElementType = type, Element = this, Parameters = parameters });
        }

        /// <summary>
        /// Copies the source element's values; with OnlyParameters only those, and never the
        /// SkipParameters.
        /// </summary>
        public unsafe void CopyValuesFrom(BaseCopyValuesParameters parameters)
        {
            tftypes.InstanceSnapshot* source = null;
            var fromElement = parameters as ElementCopyValuesParameters;
            var fromPrototype = parameters as PrototypeCopyValuesParameters;
            if (fromElement != null)
                source = Module1.GetInstanceSnapshot(fromElement.SourceElement.GetInstance(false));
            else if (fromPrototype != null)
                source = Module1.FindPrototypeSnapshot(fromPrototype.SourceFile.GetDomain(), fromPrototype.PrototypeId);
            if (source == null)
                return;
            tftypes.InstanceSnapshot* target = Module1.GetInstanceSnapshot(GetInstance(true));
            foreach (KeyValuePair<Guid, IntPtr> pair in new Dictionary<Guid, IntPtr>(Module1.Snapshot(source).Values))
            {
                if (parameters.OnlyParameters != null && !parameters.OnlyParameters.Contains(pair.Key))
                    continue;
                if (parameters.SkipParameters != null && parameters.SkipParameters.Contains(pair.Key))
                    continue;
                Module1.SetSnapshotValue(target, pair.Key, (tftypes.Value*)pair.Value);
            }
            GC.KeepAlive(parameters);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The objects linked with this element through element links, either side.
        /// </summary>
        public IEnumerable<LinkedObjectInfo> GetLinkedObjects(bool withAggregated)
        {
            var result = new List<LinkedObjectInfo>();
            foreach (ElementLink link in Document.StructureElements.GetElementLinks())
            {
                ModelObject left = link.LeftObject, right = link.RightObject;
                if (left == this || right == this)
                    result.Add(new LinkedObjectInfo(left == this ? right : left, link.LinkDescriptor, link, link.Order));
            }
            return result;
        }

        /// <summary>
        /// The link descriptors of the document that can link this element to the object (forward),
        /// the object to this element (backward), or either (null).
        /// </summary>
        public unsafe IEnumerable<LinkDescriptor> GetAddableLinks(ModelObject obj, bool? forward)
        {
            var result = new List<LinkDescriptor>();
            foreach (LinkDescriptor descriptor in Document.StructureElements.GetLinkDescriptors())
            {
                tftypes.DocLink* link = descriptor.GetDocLink(false);
                if ((forward != false && Module1.CanLink(link, repGet, obj.repGet)) || (forward != true && Module1.CanLink(link, obj.repGet, repGet)))
                    result.Add(descriptor);
            }
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Removes the element link of the info; an info without a link is rejected.
        /// </summary>
        internal unsafe void deleteLinkToObject(LinkedObjectInfo obj, bool detach)
        {
            obj.CheckValid();
            if (obj.ElementLink == null)
                throw new ArgumentException();
            NativeMethods.DeleteObject((CTFObject*)obj.ElementLink.HandleForSet);
            GC.KeepAlive(this);
        }
    }

    public partial class ElementLink
    {
        internal unsafe ModelObject GetModelObject(bool left)
        {
            ModelObject result = Module1.ModelObjectFromPointer((CTFObject*)Module1.GetLinkEnd(GetLinkInstance(false), left));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe LinkDescriptor LinkDescriptor
        {
            get
            {
                LinkDescriptor result = Module1.ModelObjectFromPointer<LinkDescriptor>((CTFObject*)Module1.GetLinkDescriptor(GetLinkInstance(false)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int? Order
        {
            get
            {
                int? result = Module1.GetLinkOrder(GetLinkInstance(false));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.SetLinkOrder(GetLinkInstance(true), value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class ElementValue
    {
        private unsafe tftypes.Value* GetValue()
        {
            tftypes.Value* result = Module1.SnapshotValue(Module1.GetInstanceSnapshot(_element.GetInstance(false)), ParameterID);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe string AsString
        {
            get { return ValueToString(MarshalManaged.convert(GetValue())); }
        }

        /// <summary>
        /// The value evaluated by the host over the element's values; a value that is no expression
        /// is its own result.
        /// </summary>
        public unsafe string ExpressionResult
        {
            get
            {
                string result = Module1.GetExpressionResult(Module1.GetInstanceSnapshot(_element.GetInstance(false)), _element.Document.GetDocument(), AsString);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe SelroLia.Model.Units.Unit Unit
        {
            get { return ValueUnit(GetValue()); }
        }

        internal static string ValueToString(object value)
        {
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static unsafe SelroLia.Model.Units.Unit ValueUnit(tftypes.Value* value)
        {
            tftypes.Unit* unit = value != null ? Module1.GetValueUnit(value) : null;
            return unit != null ? Application.Units.FindUnit(unit) : null;
        }
    }

    public partial class TypeValue
    {
        private unsafe tftypes.Value* GetValue()
        {
            IntPtr value;
            tftypes.Value* result = Module1.TypeValues(_type.GetDocType(false)).TryGetValue(ParameterID, out value) ? (tftypes.Value*)value : null;
            GC.KeepAlive(this);
            return result;
        }

        public unsafe string AsString
        {
            get { return ElementValue.ValueToString(MarshalManaged.convert(GetValue())); }
        }

        public unsafe SelroLia.Model.Units.Unit Unit
        {
            get { return ElementValue.ValueUnit(GetValue()); }
        }
    }

    public partial class ElementInfoValue
    {
        private unsafe tftypes.Value* GetValue()
        {
            return Module1.SnapshotValue(GetInfo(false), ParameterID);
        }

        public unsafe string AsString
        {
            get { return ElementValue.ValueToString(Module1.TagToObject(GetValue())); }
        }

        public string ExpressionResult
        {
            get { return _info.GetExpressionResult(AsString); }
        }

        public unsafe SelroLia.Model.Units.Unit Unit
        {
            get { return ElementValue.ValueUnit(GetValue()); }
        }
    }

    public partial class ElementInfo
    {
        /// <summary>
        /// An empty snapshot owned by this instance.
        /// </summary>
        public unsafe ElementInfo()
        {
            _instInfo = (IntPtr)Module1.CreateSnapshot();
            _autoDelete = true;
        }

        public ElementInfoValue GetValue(Guid parameterId)
        {
            return new ElementInfoValue(this, parameterId);
        }

        /// <summary>
        /// The host evaluates the expression over the snapshot's values in the context's document;
        /// an expression it cannot evaluate comes back as given.
        /// </summary>
        public unsafe string GetExpressionResult(ElementInfoGetExpressionResultContext context, string expression)
        {
            string result = Module1.GetExpressionResult(GetInfo(false), context.Document != null ? context.Document.GetDocument() : null, expression);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Takes the type's values; with onlyMissing the values the snapshot has are kept.
        /// </summary>
        public unsafe void CopyDataFromType(ElementType elementType, bool onlyMissing)
        {
            tftypes.InstanceSnapshot* info = GetInfo(true);
            foreach (KeyValuePair<Guid, IntPtr> pair in Module1.TypeValues(elementType.GetDocType(false)))
                if (!onlyMissing || Module1.SnapshotValue(info, pair.Key) == null)
                    Module1.SetSnapshotValue(info, pair.Key, (tftypes.Value*)pair.Value);
            GC.KeepAlive(elementType);
        }

        /// <summary>
        /// Takes the values of the source file's prototype with the ID; with onlyMissing the values
        /// the snapshot has are kept.
        /// </summary>
        public unsafe void CopyDataFromType(SourceFile sourceFile, Guid typeId, bool onlyMissing)
        {
            tftypes.InstanceSnapshot* prototype = Module1.FindPrototypeSnapshot(sourceFile.GetDomain(), typeId);
            if (prototype != null)
                Module1.MergeSnapshots(GetInfo(true), prototype, !onlyMissing);
        }

        /// <summary>
        /// The kernel reads the snapshot written as XML.
        /// </summary>
        internal unsafe bool TryParseXmlString(string xmlString)
        {
            return Module1.ParseSnapshotXml(GetInfo(true), xmlString);
        }
    }

    public sealed partial class SourceFile
    {
        internal unsafe tftypes.Domain* GetDomain()
        {
            if (_domain == IntPtr.Zero)
                throw new ObjectDisposedException("SourceFile");
            return (tftypes.Domain*)_domain;
        }

        private unsafe void ReleaseDomain()
        {
            if (_domain != IntPtr.Zero)
            {
                Module1.ReleaseDomain((tftypes.Domain*)_domain);
                _domain = IntPtr.Zero;
            }
        }
    }
}
