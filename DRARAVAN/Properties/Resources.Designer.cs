// 强类型资源类（工具栏图标）。Resources\*.png 是空白占位图（20x20 透明），代替原来的图标文件。

namespace DRARAVAN.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DRARAVAN.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap language {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("language")));
            }
        }

        internal static System.Drawing.Bitmap 关于 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("关于")));
            }
        }

        internal static System.Drawing.Bitmap 升级 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("升级")));
            }
        }

        internal static System.Drawing.Bitmap 提交 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("提交")));
            }
        }

        internal static System.Drawing.Bitmap 搜索 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("搜索")));
            }
        }

        internal static System.Drawing.Bitmap 日志导出 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("日志导出")));
            }
        }

        internal static System.Drawing.Bitmap 终端状态_正常 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("终端状态_正常")));
            }
        }

        internal static System.Drawing.Bitmap 读取数据库 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("读取数据库")));
            }
        }

        internal static System.Drawing.Bitmap 进入 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("进入")));
            }
        }

        internal static System.Drawing.Bitmap 退出 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("退出")));
            }
        }
    }
}
