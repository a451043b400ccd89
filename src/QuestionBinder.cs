/*
 * Restricts deserialization to the Question type by rejecting any other serialized type name.
 */
using System;
using System.Runtime.Serialization;

namespace question
{
    /// <summary>
    /// 只允许反序列化题目类型
    /// </summary>
    public class QuestionBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Compares only the full type name, so the assembly name in the stream is ignored.
            if (typeName == typeof(Question).FullName)
                return typeof(Question);
            throw new SerializationException("Unexpected type: " + typeName);
        }
    }
}
