// Stand-in for the package Google.ProtocolBuffers, which the registry lacks: src/ only imports the namespace.
namespace Google.ProtocolBuffers { }
