/*
 * Declares two dispatch interfaces, a list of capability strings and a single-string wrapper, plus
 * extension methods that accept a typed ICapabilityList for the interface members that take
 * object. Each extension stores its argument in an object local and forwards it to the same-named
 * interface member, which the host reaches by DispId. The object-typed members are hidden from
 * editor listings, so callers are steered to the typed extensions.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
   public static class ICapabilityListHelper
   {
      // The following methods use the capability list as the base for argument capability list.

      public static bool ContainsAll(this ICapabilityList capabilitylistIntf, DXP.ICapabilityList argCapabilityList)
      {
         // Typing the argument as object binds the call to the interface's dispatch member
         // ContainsAll(object) rather than back to this extension overload.
         object argCapabilityObject = argCapabilityList;
         return capabilitylistIntf.ContainsAll(argCapabilityObject);
      }

      /// <summary>
      /// Same forwarding pattern as ContainsAll; only the target DispId differs.
      /// </summary>
      public static bool ContainsAny(this ICapabilityList capabilitylistIntf, DXP.ICapabilityList argCapabilityList)
      {
         object argCapabilityObject = argCapabilityList;
         return capabilitylistIntf.ContainsAny(argCapabilityObject);
      }

      /// <summary>
      /// Forwards to dispid 1219, whose name suggests it replaces this list's contents from the
      /// other list, unlike AddFromOther at 1221.
      /// </summary>
      public static void FromOther(this ICapabilityList capabilitylistIntf, DXP.ICapabilityList argList)
      {
         object argObject = argList;
         capabilitylistIntf.FromOther(argObject);
      }

      public static void AddFromOther(this ICapabilityList capabilitylistIntf, DXP.ICapabilityList argList)
      {
         object argObject = argList;
         capabilitylistIntf.AddFromOther(argObject);
      }

      public static void RemoveOthers(this ICapabilityList capabilitylistIntf, DXP.ICapabilityList argList)
      {
         object argObject = argList;
         capabilitylistIntf.RemoveOthers(argObject);
      }

   }

   /// <summary>
   /// As an IDispatch interface, every call is made by the DispId on each member, so those numbers
   /// must match the host and renaming a method does not change what it calls.
   /// </summary>
   [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
   [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
   public interface ICapabilityList
   {
      [System.Runtime.InteropServices.DispIdAttribute(1214)]
      void Remove(string argCapability);
      [System.Runtime.InteropServices.DispIdAttribute(1215)]
      bool Contains(string argCapability);
      [System.Runtime.InteropServices.DispIdAttribute(1216)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      bool ContainsAll(object argCapabilityList);
      [System.Runtime.InteropServices.DispIdAttribute(1217)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      bool ContainsAny(object argCapabilityList);
      [System.Runtime.InteropServices.DispIdAttribute(1218)]
      void FromString(string argString);
      [System.Runtime.InteropServices.DispIdAttribute(1219)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      void FromOther(object argList);
      [System.Runtime.InteropServices.DispIdAttribute(1220)]
      void AddFromString(string argString);
      [System.Runtime.InteropServices.DispIdAttribute(1221)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      void AddFromOther(object argList);
      [System.Runtime.InteropServices.DispIdAttribute(1222)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      void RemoveOthers(object argList);
      [System.Runtime.InteropServices.DispIdAttribute(1223)]
      bool IsReadOnly();
      [System.Runtime.InteropServices.DispIdAttribute(1224)]
      int GetCount();
      [System.Runtime.InteropServices.DispIdAttribute(1225)]
      string GetCapability(int argi);

      /// <summary>
      /// The new modifier hides object.ToString, so a call through an ICapabilityList reference
      /// goes to dispid 1226 instead of the runtime wrapper's ToString.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(1226)]
      new string ToString();

      /// <summary>
      /// AddObject and GetObject sit in a separate DispId range (2035 and 2036) from the capability
      /// members (1214 to 1226).
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(2035)]
      void AddObject(string argString, object argObject);
      [System.Runtime.InteropServices.DispIdAttribute(2036)]
      object  GetObject(int argi);
   }

   /// <summary>
   /// A dispatch wrapper around one string value, read with GetValue and replaced with SetValue.
   /// </summary>
   [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
   [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IString
   {
      [System.Runtime.InteropServices.DispIdAttribute(2037)]
      string GetValue();

      /// <summary>
      /// Sets the value of the string.
      /// </summary>
      [System.Runtime.InteropServices.DispIdAttribute(2038)]
      void SetValue(string argValue);
   }

}
