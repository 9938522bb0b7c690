/*
 * Builds lookup tables and type mappings for the DataType enum. One method wraps each enum value
 * in an ObjectWrapperModel keyed by that value. The other maps a value to the CLR type its data is
 * held in.
 */
using IDEA.Extensions;
using IDEA.MVVM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IDEA.CommonModels
{
    public static class DataTypeHelper
    {
        public static Dictionary<DataType, ObjectWrapperModel> GetDataTypesDictionary()
        {
            Dictionary<DataType, ObjectWrapperModel> dic = new Dictionary<DataType, ObjectWrapperModel>();
            // Each wrapper gets the value's name as its text and the value itself as Context; the
            // loop below casts Context back to rebuild the key.
            IEnumerable<ObjectWrapperModel> options = ((DataType[])Enum.GetValues(typeof(DataType))).Select(v => new ObjectWrapperModel(v.ToString(), v));

            foreach (ObjectWrapperModel option in options)
                dic.Add((DataType)option.Context, option);

            return dic;
        }

        /// <summary>
        /// Gets the type the intended data corresponding to a set <see cref="DataType"/>
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Type GetDataTypeType(this DataType type)
        {
            // Integer, Double, Byte, Boolean and UnsignedInt map to their matching CLR types, and
            // any other value falls back to string.
            return type switch
            {
                DataType.Integer => typeof(int),
                DataType.Double => typeof(double),
                DataType.Byte => typeof(byte),
                DataType.Boolean => typeof(bool),
                DataType.UnsignedInt => typeof(uint),
                _ => typeof(string),
            };
        }

        

    }
}
