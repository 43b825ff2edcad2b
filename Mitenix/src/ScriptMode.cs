using System;

using Mitenix.Variables;
using Mitenix.Functions;

namespace Mitenix
{
    // Interface for images
    public interface IImage : IDisposable
    {
        // Indicates if I'm an empty image or not
        bool IsEmpty
        {
            get;
        }

        // Description of image 
        string Description
        {
            get;
        }
    }

    // Type of execution
    public enum ScriptMode 
    { 
        // Interpreter
        Interactive = 0, 

        // Compilation
        Batch = 1, 
    }
}
