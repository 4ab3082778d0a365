namespace TN.ComLib
{
    /// <summary>
    /// Reflection helpers over the row classes.
    /// </summary>
    public class ModelUtil
    {
        /// <summary>
        /// Value of the named public property of obj, boxed; null when obj has no such property.
        /// </summary>
        public static object GetValueAt(object obj, string name)
        {
            System.Reflection.PropertyInfo prop = obj.GetType().GetProperty(name);
            return prop == null ? null : prop.GetValue(obj, null);
        }
    }
}
