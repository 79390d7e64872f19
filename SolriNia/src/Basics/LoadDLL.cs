/*
 * Loads referenced assemblies from a custom folder when normal resolution fails. setCustomPath
 * attaches MyResolveEventHandler to the current AppDomain and stores the folder. The handler
 * serves only assemblies that the executing assembly references, and finds each one by its simple
 * name.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace SolriNia.Basics{
    public static class LoadDLL{
        private static string customPath = "";
        public static void setCustomPath(string path){
             // The handler is attached only while no path is stored, so a later call adds no
             // second handler and doesn't change the folder.
             if(customPath == "") {
                AppDomain currentDomain = AppDomain.CurrentDomain;                currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);                customPath = path;
               }
        }
        public static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args){
                Assembly MyAssembly, objExecutingAssemblies;
                string strTempAssmbPath = "";
                objExecutingAssemblies = Assembly.GetExecutingAssembly();
                AssemblyName[] arrReferencedAssmbNames = objExecutingAssemblies.GetReferencedAssemblies();
                               foreach(AssemblyName strAssmbName in arrReferencedAssmbNames)
                {
                    // Compares simple names, the text before the first comma, so version and
                    // culture are ignored.
                    if(strAssmbName.FullName.Substring(0,strAssmbName.FullName.IndexOf(",")) == args.Name.Substring(0, args.Name.IndexOf(",")))
                    {
                        strTempAssmbPath = customPath + args.Name.Substring(0,args.Name.IndexOf(",")) + ".dll";
                           MyAssembly = Assembly.LoadFrom(strTempAssmbPath);                        return MyAssembly;
                    }
                }
                // Returning null leaves a request for an unreferenced assembly unresolved.
                return null;
                            }
    }
}
