namespace Cylarel.Licensing.Operations {
    
    
    /// <summary>
    /// Specifies the target framework of an assembly.
    /// </summary>
    public enum AssemblyTargetFramework {
        
        /// <summary>
        /// Compact Framework Assembly.
        /// </summary>
        CompactFramework,
        
        /// <summary>
        /// NET Framework Assembly.
        /// </summary>
        FullFramework,
        
        /// <summary>
        /// Native assembly (doesn't require sdk to run).
        /// </summary>
        NativeBinary,
    }
}
