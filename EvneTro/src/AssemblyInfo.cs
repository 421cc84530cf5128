using System.Reflection;
[assembly: AssemblyVersion("11.2.0.0")]
