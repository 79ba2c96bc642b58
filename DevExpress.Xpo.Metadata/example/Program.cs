/*
 * Runs each metadata contract once from a console program. NameAccessor reads and writes
 * Customer.Name through IFieldAccessor, so the first two lines print Anna and then Bert.
 * DictionaryProvider hands out the single XPDictionary made when the provider is built. A
 * ClassInfoEventHandler on a local event is raised once, with the provider as sender.
 * NameAccessor's casts throw for any object that is not a Customer or a value that is not a
 * string.
 */
using System;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;

// Plays the caller of the metadata contracts: it implements them and uses them once each.
class Customer {
    public string Name = "Anna";
}

class NameAccessor : IFieldAccessor {
    public object GetValue(object theObject) { return ((Customer)theObject).Name; }
    public void SetValue(object theObject, object value) { ((Customer)theObject).Name = (string)value; }
}

class DictionaryProvider : IXPDictionaryProvider {
    public XPDictionary Dictionary { get; } = new XPDictionary();
}

static class Program {
    static event ClassInfoEventHandler ClassInfoChanged;

    static void Main() {
        Customer customer = new Customer();
        IFieldAccessor accessor = new NameAccessor();
        Console.WriteLine("Name: " + accessor.GetValue(customer));
        accessor.SetValue(customer, "Bert");
        Console.WriteLine("Name after SetValue: " + accessor.GetValue(customer));

        IXPDictionaryProvider provider = new DictionaryProvider();
        Console.WriteLine("Dictionary: " + provider.Dictionary.GetType().Name);

        ClassInfoChanged += (sender, e) => Console.WriteLine("ClassInfoEventHandler raised by " + sender.GetType().Name);
        // Raising the event directly throws NullReferenceException when no handler is attached;
        // the subscription on the line above gives it one.
        ClassInfoChanged(provider, new ClassInfoEventArgs());

        Console.WriteLine("Key behavior: " + CriteriaTypeResolveKeyBehavior.AlwaysKey);
    }
}
