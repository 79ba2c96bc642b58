/*
 * Declares a contract for reading and writing one value on whichever object is passed as the first
 * argument.
 */
namespace DevExpress.Xpo.Metadata {
    public interface IFieldAccessor {
        void SetValue(object theObject, object value);
        object GetValue(object theObject);
    }
}
