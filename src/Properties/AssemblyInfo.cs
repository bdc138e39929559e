using System.Reflection;

[assembly: AssemblyTitle("CaseManager")]
[assembly: AssemblyCompany("City")]
[assembly: AssemblyProduct("CaseManager")]
[assembly: AssemblyVersion("1.0.*")]
