// Stand-in for namespaces the app imports without using anything from them (Mono.Android, Xamarin components): each only needs to exist.
namespace Android.Animation { static class Placeholder { } }
namespace Android.Hardware { static class Placeholder { } }
namespace Android.Locations { static class Placeholder { } }
namespace Android.Text.Method { static class Placeholder { } }
namespace Android.Webkit { static class Placeholder { } }
namespace Java.Nio.FileNio { static class Placeholder { } }
namespace Android.Support.V4.Widget { static class Placeholder { } }
namespace Android.Text.Format { static class Placeholder { } }
namespace Android.Text.Style { static class Placeholder { } }
