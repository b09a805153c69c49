/*
 * Builds one saved assembly from the stylesheets on the command line. A dynamic assembly named
 * after the output file gets one public abstract sealed type per stylesheet, filled by
 * XslCompiledTransform.CompileToType. All stylesheets are compiled and their errors printed before
 * the file is written, and only when none had errors.
 */
namespace FM.Stylesheets
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Xsl;

    /// <summary>
    /// Compiles the client's HTML preview stylesheets into the XsltResources assembly, as xsltc does:
    /// each stylesheet becomes the class XsltResources.{file name without extension, letters, digits and
    /// _ only} that XslCompiledTransform.Load(Type) loads.
    /// Usage: FM.Stylesheets.exe {output XsltResources.dll} {stylesheet.xsl} ...
    /// </summary>
    public static class XsltResourcesCompiler
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: FM.Stylesheets.exe <XsltResources.dll> <stylesheet.xsl> ...");
                // Exit codes: 2 for a short command line, 1 for stylesheet errors, 0 once the
                // assembly is saved.
                return 2;
            }

            var output = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            var assemblyName = new AssemblyName(Path.GetFileNameWithoutExtension(output));
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Save, Path.GetDirectoryName(output));
            var module = assembly.DefineDynamicModule(assemblyName.Name, Path.GetFileName(output));

            var failed = false;
            for (var i = 1; i < args.Length; i++)
            {
                // E.g. "my-report.v2.xsl" becomes myreportv2; file names must stay distinct after
                // this cleaning.
                var className = Regex.Replace(Path.GetFileNameWithoutExtension(args[i]), "[^A-Za-z0-9_]", string.Empty);
                var type = module.DefineType(assemblyName.Name + "." + className, TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);
                using (var stylesheet = XmlReader.Create(Path.GetFullPath(args[i])))
                {
                    // XsltSettings.Default keeps document() and embedded script off, and false
                    // leaves out debug information.
                    var errors = XslCompiledTransform.CompileToType(stylesheet, XsltSettings.Default, new XmlUrlResolver(), false, type, null);
                    foreach (var error in errors)
                    {
                        Console.Error.WriteLine(error);
                    }

                    // Errors are collected rather than stopping, so one pass reports every
                    // stylesheet's errors.
                    failed |= errors.HasErrors;
                }

                type.CreateType();
            }

            if (failed)
            {
                return 1;
            }

            assembly.Save(Path.GetFileName(output));
            return 0;
        }
    }
}
