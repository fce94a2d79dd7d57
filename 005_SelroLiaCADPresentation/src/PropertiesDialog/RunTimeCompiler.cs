/*
 * Builds a type at run time that exposes chosen properties of several objects as properties of one
 * class. generateObject writes a field for each OptInfo and a pass-through property for each
 * PropInfo. CreateDynType puts that text into a class template at the placeholder, compiles it in
 * memory with CodeDom, and returns the compiled TempClass type.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.CSharp;

namespace SelroLia.CAD.Presentation.PropertiesDialog
{
    public class RunTimeCompiler
    {
        /// <summary>
        /// The template for the generated class. TempClass implements IContextGetter, and its
        /// Context property is marked Browsable(false) so property grids skip it.
        /// </summary>
        private static string s_postProcessFuncCode = @"
            using System;
            using System.Collections.Generic;
            using System.Linq;
            using System.Reflection;
            using System.Reflection.Emit;
            using System.Text;
            using SelroLia.CAD.Presentation.PropertiesDialog;
            using SelroLia.Configuration;
            using System.ComponentModel;

            namespace SelroLia.CAD.Presentation.PropertiesDialog
            {                
                public class TempClass : SelroLia.CAD.Presentation.PropertiesDialog.IContextGetter
                {           
                    [Browsable(false)]     
                    public OptionsContext Context { get; set; }
                    <==user_code==>
                }
            }
        ";

        private static string GetSelroLiaAPIReference()
        {
            // SelroLiaAPI.dll is expected in the same folder as the executing assembly.
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(dir, "SelroLiaAPI.dll");
        }

        private static CompilerResults CreateInMemoryAssembly(string sourceCode)
        {
            var provider = new CSharpCodeProvider();
            var parameters = new CompilerParameters();
            // Referencing the executing assembly lets the template's IContextGetter resolve. Any
            // other type named by the generated members must come from one of these four
            // references.
            parameters.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Core.dll");
            parameters.ReferencedAssemblies.Add(GetSelroLiaAPIReference());
            parameters.GenerateInMemory = true;
            parameters.GenerateExecutable = false;
            return provider.CompileAssemblyFromSource(parameters, sourceCode);
        }

        private static string GetTypeName(Type type)
        {
            using (var provider = new CSharpCodeProvider())
                return provider.GetTypeOutput(new CodeTypeReference(type));
        }

        /// <summary>
        /// The generated properties read and write through the owner fields, which the generated
        /// code itself leaves unassigned.
        /// </summary>
        private static string generateObject(List<OptInfo> options)
        {
            var code = new StringBuilder(2000);
            foreach (OptInfo option in options)
            {
                // Each owner gets one public field named by PropName. Each PropInfo gets a
                // property named by DynName that reads, and unless read-only also writes, that
                // field's member, e.g. "public int Width5{ get{return Foo3.Width; } ...
                // }". Braces are doubled for AppendFormat.
                code.AppendFormat("public {0} {1};\n", GetTypeName(option.Owner.GetType()), option.PropName);
                foreach (PropInfo prop in option.Properties)
                {
                    if (prop.IsReadOnly)
                        code.AppendFormat("public {0} {1}{{ get{{return {2}.{3}; }} }}\n",
                            GetTypeName(prop.Type), prop.DynName, option.PropName, prop.Name);
                    else
                        code.AppendFormat("public {0} {1}{{ get{{return {2}.{3}; }}  set{{ {2}.{3} = value; }} }}\n",
                            GetTypeName(prop.Type), prop.DynName, option.PropName, prop.Name);
                }
            }
            return code.ToString();
        }

        public static Type CreateDynType(List<OptInfo> options)
        {
            try
            {
                string source = s_postProcessFuncCode.Replace("<==user_code==>", generateObject(options));
                CompilerResults results = CreateInMemoryAssembly(source);
                // Compiler errors are not inspected here. Any exception on this path, including
                // one from reading CompiledAssembly after a failed compile, is rethrown as an
                // ArgumentException that holds only the original message.
                return results.CompiledAssembly.GetType("SelroLia.CAD.Presentation.PropertiesDialog.TempClass");
            }
            catch (Exception ex)
            {
                throw new ArgumentException(string.Format("Can't parse user code:\n{0}", ex.Message));
            }
        }
    }
}
