/*
 * Reads and writes a public instance property of any object by name, matching the name without
 * regard to case. SetValue converts the incoming value to the property's type, or to its first
 * generic argument when the type is generic, before assigning it. Any failure in SetValue is
 * rethrown as a plain Exception that carries only the original message. GetValue swallows every
 * failure and returns an empty string, which also stands in for a null property value.
 */
namespace Customerinfo.SearchEngine
{

    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    
    
    public partial class DataFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetValue(string fieldKey, object fieldValue, object t)
        {
            try
            {
                PropertyInfo property = t.GetType().GetProperty(fieldKey, ((BindingFlags.IgnoreCase | BindingFlags.Instance) 
                            | BindingFlags.Public));
                // For a Nullable<int> property the target type is int, so "42" becomes 42. A null
                // value, a name that matches no property, or text that cannot convert all end in
                // the catch.
                SetPropertyValue(property, t, ConvertValue(fieldValue, ((GetPropertyType(property).GetGenericArguments().Length == 0) ? GetPropertyType(property) : GetPropertyType(property).GetGenericArguments()[0])), null);
            }
            catch (Exception ex)
            {
                throw new Exception((string)GetMessage(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetValue(string fieldKey, object t)
        {
            try
            {
                // If fieldKey matches no property, GetProperty yields null and the call inside
                // ReadPropertyValue throws, which lands in the catch below.
                object value = ReadPropertyValue(t.GetType().GetProperty(fieldKey, ((BindingFlags.IgnoreCase | BindingFlags.Instance) 
                                    | BindingFlags.Public)), t, null) ?? string.Empty;
                return value;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataFilter()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetPropertyType(object property)
        {
            return ((PropertyInfo)(property)).PropertyType;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertValue(object value, Type targetType)
        {
            return Convert.ChangeType(value, targetType);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPropertyValue(object property, object target, object value, object index)
        {
            ((PropertyInfo)(property)).SetValue(target, value, ((object[])(index)));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessage(object exception)
        {
            return ((Exception)(exception)).Message;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadPropertyValue(object property, object target, object index)
        {
            return ((PropertyInfo)(property)).GetValue(target, ((object[])(index)));
        }
    }
}
