/*
 * Extension helpers that turn objects and exceptions into diagnostic text. Naming falls back from
 * null to an IDebugInfo's Name to ToString, and that name heads every DebugData built here. The
 * property-expression overload reads each listed property through a getter and stores IDebugInfo
 * values as their own DebugData.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Diagnostics
{
    public static class Extensions
    {
        /// <summary>
        /// Gets the object name. Currently uses the ToString() method of the object, and checks whether it's an
        /// IDebugInfo object to use its Name.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static string GetObjectName(this object obj)
        {
            if (obj == null)
            {
                return "(null)";
            }

            IDebugInfo debugInfo = obj as IDebugInfo;
            if (debugInfo != null)
            {
                return debugInfo.Name;
            }

            return obj.ToString();
        }

        public static DebugData GetObjectDebugData(this object obj)
        {
            // A null obj still works because GetObjectName is an extension that returns "(null)";
            // an IDebugInfo whose DebugData is null also gets a fresh record that holds only its
            // name.
            return (obj as IDebugInfo)?.DebugData ?? new DebugData(obj.GetObjectName());
        }

        public static DebugData CreateObjectDebugData<T>(this T obj, params Expression<Func<T, object>>[] properties)
        {
            DebugData data = new DebugData(obj.GetObjectName());

            foreach (Expression<Func<T, object>> p in properties)
            {
                MemberInfo memberInfo = p.GetFirstMemberInfo();
                PropertyInfo propInfo = memberInfo as PropertyInfo;
                
                // Expressions whose first member is a field, a method or a write-only property are
                // skipped without error.
                if (propInfo != null && propInfo.CanRead)
                {
                    Func<object, object> propGetter = propInfo.DeclaringType.GetPropertyGetter(propInfo.Name);
                    if (propGetter != null)
                    {
                        object value = propGetter(obj);
                        object debugValue = (value as IDebugInfo)?.DebugData ?? value;
                        // Dictionary.Add throws if the same property is listed twice, because the
                        // key is the member name.
                        data.Data.Add(memberInfo.Name, debugValue);
                    }
                }
            }

            return data;
        }

        public static DebugData CreateObjectDebugData<T>(this T obj, Action<DebugData> collectData)
        {
            DebugData data = new DebugData(obj.GetObjectName());
            collectData(data);
            return data;
        }

        public static string FormatExceptionTrace(this Exception exception)
        {
            if (exception is null)
            {
                return string.Empty;
            }

            // The message comes from the innermost exception, while the stack trace is the outer
            // exception's own.
            string message = exception?.GetBaseException()?.Message;
            return message + Environment.NewLine + "StackTrace:" + exception.StackTrace;
        }
    }
}
