/*
 * Builds a dictionary from each ParityType value to an ObjectWrapperModel. The wrapper's text is
 * the value's name and its Context is the value itself, so the loop can cast Context back to get
 * the key.
 */
using IDEA.MVVM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IDEA.CommonModels
{
    public static class ParityTypeHelper
    {

        public static Dictionary<ParityType, ObjectWrapperModel> GetParityDictionary()
        {
            Dictionary<ParityType, ObjectWrapperModel> dic = new Dictionary<ParityType, ObjectWrapperModel>();

            IEnumerable<ObjectWrapperModel> options = ((ParityType[])Enum.GetValues(typeof(ParityType))).Select(v => new ObjectWrapperModel(v.ToString(), v));

            foreach (ObjectWrapperModel option in options)
                dic.Add((ParityType)option.Context, option);

            return dic;
        }


    }
}
