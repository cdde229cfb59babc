// Stand-in for the ObjectListView library: a column that shows one aspect (a property path or a
// getter) of each row object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
        }

        public OLVColumn(string title, string aspectName)
        {
            Text = title;
            AspectName = aspectName;
        }

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public string AspectToStringFormat { get; set; }
        public GroupKeyGetterDelegate GroupKeyGetter { get; set; }
        public GroupKeyToTitleConverterDelegate GroupKeyToTitleConverter { get; set; }
        public bool IsEditable { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public bool Groupable { get; set; } = true;
        public bool CheckBoxes { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool AutoCompleteEditor { get; set; } = true;
        public AutoCompleteMode AutoCompleteEditorMode { get; set; } = AutoCompleteMode.Append;

        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
            {
                return AspectGetter(rowObject);
            }
            if (string.IsNullOrEmpty(AspectName) || rowObject == null)
            {
                return null;
            }
            return Walk(rowObject, AspectName.Split('.'));
        }

        public string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            if (CheckBoxes)
            {
                return value is bool check && check ? "\u2611" : "\u2610";
            }
            if (AspectToStringConverter != null)
            {
                return AspectToStringConverter(value) ?? "";
            }
            if (value != null && !string.IsNullOrEmpty(AspectToStringFormat))
            {
                return string.Format(AspectToStringFormat, value);
            }
            return value?.ToString() ?? "";
        }

        /// <summary>
        /// Writes an edited value back into the aspect named by AspectName, converted to its type.
        /// </summary>
        public void PutValue(object rowObject, object value)
        {
            if (string.IsNullOrEmpty(AspectName) || rowObject == null)
            {
                return;
            }
            string[] names = AspectName.Split('.');
            object target = Walk(rowObject, names.Take(names.Length - 1));
            if (target == null)
            {
                return;
            }
            var last = Member(target.GetType(), names[names.Length - 1]);
            if (last is PropertyInfo property && property.CanWrite)
            {
                property.SetValue(target, Convert(value, property.PropertyType), null);
            }
            else if (last is FieldInfo field)
            {
                field.SetValue(target, Convert(value, field.FieldType));
            }
        }

        public object GetGroupKey(object rowObject)
        {
            return GroupKeyGetter != null ? GroupKeyGetter(rowObject) : GetValue(rowObject);
        }

        public string ConvertGroupKeyToTitle(object groupKey)
        {
            return GroupKeyToTitleConverter != null ? GroupKeyToTitleConverter(groupKey) : groupKey?.ToString() ?? "";
        }

        /// <summary>Follows the property or field names from the object; null where one of them is null.</summary>
        private static object Walk(object value, IEnumerable<string> names)
        {
            foreach (string name in names)
            {
                if (value == null)
                {
                    return null;
                }
                var member = Member(value.GetType(), name);
                value = member is PropertyInfo property ? property.GetValue(value, null) : (member as FieldInfo)?.GetValue(value);
            }
            return value;
        }

        private static MemberInfo Member(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            return (MemberInfo)type.GetProperty(name, flags) ?? type.GetField(name, flags);
        }

        private static object Convert(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return Enum.Parse(target, value.ToString());
            }
            return System.Convert.ChangeType(value, target);
        }
    }
}
