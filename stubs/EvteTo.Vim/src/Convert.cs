// Stand-in for the maker's VI API binding: conversion of wire (binding) objects to the binding's own types by type name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EvteTo.Vim
{
   public static class ReflectionCache
   {
      private static readonly ConcurrentDictionary<(Assembly, string), Type> Types = new ConcurrentDictionary<(Assembly, string), Type>();
      private static readonly ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>> Properties = new ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>>();

      /// <summary>The type of that name in the namespace of the assembly, or null.</summary>
      public static Type GetType(Assembly assembly, string typeNamespace, string typeName) => Types.GetOrAdd((assembly, typeNamespace + "." + typeName), k => k.Item1.GetType(k.Item2));

      public static ConstructorInfo GetTypeDefaultConstructor(Type type) => type.GetConstructor(Type.EmptyTypes);

      /// <summary>The public instance properties of the type, keyed by their lower-case names.</summary>
      public static Dictionary<string, PropertyInfo> GetTypeProperties(Type type) => Properties.GetOrAdd(type, t =>
         t.GetProperties(BindingFlags.Public | BindingFlags.Instance).GroupBy(p => p.Name.ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First()));
   }

   public static class VIConvert
   {
      /// <summary>Converts a wire object to the binding type of the same name: arrays item by item, enums by name, data objects property by property.</summary>
      public static object ToVim(object source)
      {
         if (source == null) return null;
         var type = source.GetType();
         if (type.IsArray)
         {
            var items = ((Array)source).Cast<object>().Select(ToVim).ToArray();
            var element = ReflectionCache.GetType(typeof(VIConvert).Assembly, "EvteTo.Vim", type.GetElementType().Name) ?? type.GetElementType();
            var result = Array.CreateInstance(element, items.Length);
            Array.Copy(items, result, items.Length);
            return result;
         }
         if (type.Namespace == "EvteTo.Vim" || type.Namespace == "System") return source;
         var vimType = ReflectionCache.GetType(typeof(VIConvert).Assembly, "EvteTo.Vim", type.Name);
         if (vimType == null) return source;
         if (vimType.IsEnum) return Enum.Parse(vimType, source.ToString(), true);
         var vim = Activator.CreateInstance(vimType);
         var vimProps = ReflectionCache.GetTypeProperties(vimType);
         foreach (var p in ReflectionCache.GetTypeProperties(type))
         {
            if (vimProps.TryGetValue(p.Key, out var target) && target.CanWrite)
            {
               target.SetValue(vim, ToVim(p.Value.GetValue(source)));
            }
         }
         return vim;
      }
   }
}
