namespace NoMvvm.TinyIoC
{
    /// <summary>
    /// Resolution actions (for unregistered types)
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve type, even if the type isn't registered.
        /// 
        /// Registered types/options will always take precedence.
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Fail resolution if type not explicitly registered
        /// </summary>
        Fail,

        /// <summary>
        /// Attempt to resolve unregistered generic types only.
        /// </summary>
        GenericsOnly
    }

    /// <summary>
    /// Resolution actions for registrations that are named
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Attempt to resolve a default registration for the type.
        /// </summary>
        AttemptUnnamedResolution,

        /// <summary>
        /// Fail resolution
        /// </summary>
        Fail
    }
}
