// Stand-in for LiveXAML's __livexaml.Runtime: the attached property that the generated App code sets to its XAML
// file's path; nothing reads it.
using Xamarin.Forms;

namespace __livexaml
{
    public static class Runtime
    {
        public static readonly BindableProperty RegisterProperty = BindableProperty.CreateAttached("Register", typeof(string), typeof(Runtime), null);
    }
}
