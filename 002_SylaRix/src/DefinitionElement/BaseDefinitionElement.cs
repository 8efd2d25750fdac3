/*
 * Base of the definition elements. It keeps the raw record in ElementBytes, decodes it as code
 * page 1252 on each ElementString read, and bases equality and hashing on the element code plus
 * the name.
 */
using System.Text;

namespace SylaRix.DefinitionElement
{
    public abstract class BaseDefinitionElement : IElement
    {
        public string ElementName { get; set; }

        public Label Label { get; set; }

        public abstract byte[] AssembleString();

        protected bool Equals(BaseDefinitionElement other)
        {
            // Content and ElementBytes are ignored, so two elements of the same type, code and
            // name count as equal whatever their settings.
            return ElementCode == other.ElementCode && ElementName == other.ElementName;
        }

        public override int GetHashCode()
        {
            // ElementName must be non-null here, or hashing throws NullReferenceException.
            int hashCode = ElementName.GetHashCode();
            hashCode = (hashCode * 397) ^ ElementCode.GetHashCode();
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Types must match exactly, so a Barcode_EAN13 never equals a Barcode_EAN8 with the
            // same name.
            if (obj.GetType() != GetType()) return false;
            return Equals((BaseDefinitionElement) obj);
        }

        public ElementCodeTypes ElementCode { get; set; }

        public int ElementDataLength => ElementBytes.Length;

        public byte[] ElementBytes { get; set; }

        public string ElementString => Encoding.GetEncoding(1252).GetString(ElementBytes);

        internal abstract void EvaluateDefinitions();

        internal abstract string GetValue();
    }

    public abstract class BaseVariableDefinitionElement<T> : BaseDefinitionElement
    {
        public virtual T VariableContent { get; set; }
        public virtual string VariablePrompt { get; set; }
    }
}
