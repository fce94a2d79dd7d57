/*
 * Carries the document, element type, element and argument array for one method call. All four are
 * plain settable properties with no checks, so any of them may be null.
 */
namespace SelroLia.Model.Structure
{
    public sealed class MethodCallContext
    {
        private Document _document;
        private ElementType _elementType;
        private Element _element;
        private object[] _parameters;

        public Document Document
        {
            get { return _document; }
            set { _document = value; }
        }

        public ElementType ElementType
        {
            get { return _elementType; }
            set { _elementType = value; }
        }

        public Element Element
        {
            get { return _element; }
            set { _element = value; }
        }

        public object[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
    }
}
