namespace DevExpress.Xpo.Metadata {
    /// <summary>
    /// Signature for handlers of class-metadata events; the details travel in ClassInfoEventArgs.
    /// </summary>
    public delegate void ClassInfoEventHandler(object sender, ClassInfoEventArgs e);

    /// <summary>
    /// The details of a class-metadata event.
    /// </summary>
    public class ClassInfoEventArgs : System.EventArgs {
    }
}
