using System;
using System.Linq;
using System.Windows.Forms;

namespace PELBETOR.Common
{
    /// <summary>
    /// Mở form theo kiểu với các tham số hàm dựng; form con của MDI nếu form cha chứa MDI.
    /// </summary>
    public static class ClsShowForm
    {
        private static Form Create(Type type, Form parent, object[] args)
        {
            var form = (Form)Activator.CreateInstance(type, args);
            if (parent != null && parent.IsMdiContainer) form.MdiParent = parent;
            return form;
        }

        /// <summary>Form cùng kiểu đang mở (không theo khóa) thì đưa lên trước, không mở thêm.</summary>
        public static Form Show(Type type, Form parent, params object[] args)
        {
            var open = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == type && x.Tag == null);
            if (open != null) { open.Activate(); return open; }
            var form = Create(type, parent, args);
            form.Show();
            return form;
        }

        /// <summary>Mỗi khóa một form: form đã mở với khóa đó thì đưa lên trước.</summary>
        public static Form ShowWithKey(Type type, Form parent, string key, params object[] args)
        {
            var open = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == type && Equals(x.Tag, key));
            if (open != null) { open.Activate(); return open; }
            var form = Create(type, parent, args);
            form.Tag = key;
            form.Show();
            return form;
        }

        public static DialogResult ShowDialog(Type type, Form parent, params object[] args)
        {
            using (var form = (Form)Activator.CreateInstance(type, args)) return form.ShowDialog(parent);
        }
    }

    /// <summary>Tên khác của các thao tác thuộc tính trong O (017 gọi theo tên này).</summary>
    public static class ObjectProperties
    {
        public static T newOf<T>() => O.newOf<T>();
        public static object GetValueProperty(object obj, string propertyName) => obj.GetValueProperty(propertyName);
        public static void ForceSetValueProperty(object obj, string propertyName, object value) => obj.ForceSetValueProperty(propertyName, value);
    }
}
