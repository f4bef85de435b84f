// Stand-in for the alarm server (not part of the project): generic SOAP 1.1 dispatcher over a WCF contract (document/literal wrapped, DataContractSerializer).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;

namespace AlarmServer
{
    /// <summary>Thrown by an operation to answer with a SOAP fault carrying this text.</summary>
    public sealed class SoapFaultException : Exception
    {
        public SoapFaultException(string message) : base(message) { }
    }

    /// <summary>
    /// Answers each operation of the contract by calling the implementation's public method of the same name and
    /// parameter count (the Begin/End async pattern is read as one operation).
    /// </summary>
    public sealed class SoapDispatcher
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        sealed class Op
        {
            public string Name, Action;
            public ParameterInfo[] Params;
            public Type ReturnType;
            public MethodInfo Handler;
        }

        readonly Dictionary<string, Op> byAction = new Dictionary<string, Op>(StringComparer.Ordinal);
        readonly string ns;
        readonly object impl;

        public IEnumerable<string> Operations => byAction.Values.Select(o => o.Name);
        public IEnumerable<string> ImplementedOperations => byAction.Values.Where(o => o.Handler != null).Select(o => o.Name);

        public SoapDispatcher(Type contract, object impl)
        {
            this.impl = impl;
            var sc = contract.GetCustomAttribute<ServiceContractAttribute>() ?? throw new ArgumentException("not a service contract");
            ns = sc.Namespace ?? "http://tempuri.org/";
            string contractName = sc.Name ?? contract.Name;
            foreach (var m in contract.GetMethods())
            {
                var oc = m.GetCustomAttribute<OperationContractAttribute>();
                if (oc == null) continue;
                var op = new Op();
                if (oc.AsyncPattern && m.Name.StartsWith("Begin"))
                {
                    string baseName = m.Name.Substring(5);
                    op.Params = m.GetParameters().Take(m.GetParameters().Length - 2).ToArray();   // drop AsyncCallback, object
                    op.ReturnType = contract.GetMethod("End" + baseName).ReturnType;
                    op.Name = oc.Name ?? baseName;
                }
                else
                {
                    op.Params = m.GetParameters();
                    op.ReturnType = m.ReturnType;
                    op.Name = oc.Name ?? m.Name;
                }
                op.Action = oc.Action ?? (ns + contractName + "/" + op.Name);
                op.Handler = impl.GetType().GetMethods().FirstOrDefault(h => h.Name == op.Name && h.GetParameters().Length == op.Params.Length);
                byAction[op.Action] = op;
            }
        }

        /// <summary>Returns the HTTP status and the SOAP 1.1 response envelope.</summary>
        public (int status, string body) Handle(string soapActionHeader, Stream requestBody)
        {
            string action = (soapActionHeader ?? "").Trim().Trim('"');
            if (!byAction.TryGetValue(action, out var op))
                return (500, Fault("a:ActionNotSupported", $"The message with Action '{action}' cannot be processed at the receiver."));
            object[] args;
            try { args = ReadArgs(op, requestBody); }
            catch (Exception ex) { return (500, Fault("s:Client", "Bad request: " + ex.Message)); }
            if (op.Handler == null) return (500, Fault("s:Server", "Operation " + op.Name + " not implemented by the stand-in."));
            object result;
            try { result = op.Handler.Invoke(impl, args); }
            catch (TargetInvocationException tie) { return (500, Fault("s:Server", tie.InnerException?.Message ?? tie.Message)); }
            return (200, Reply(op, result));
        }

        object[] ReadArgs(Op op, Stream body)
        {
            var args = new object[op.Params.Length];
            for (int i = 0; i < args.Length; i++)
                if (op.Params[i].ParameterType.IsValueType) args[i] = Activator.CreateInstance(op.Params[i].ParameterType);
            using var r = XmlReader.Create(body, new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true });
            r.MoveToContent(); r.ReadStartElement("Envelope", SoapNs);
            // The whole SOAP Header is skipped unread, so a header marked mustUnderstand is
            // accepted here, whereas WCF answers a mustUnderstand header it does not know with a
            // MustUnderstand fault.
            if (r.IsStartElement("Header", SoapNs)) r.Skip();
            r.ReadStartElement("Body", SoapNs);
            r.MoveToContent();
            if (!r.IsStartElement(op.Name, ns)) throw new XmlException($"expected wrapper {{{ns}}}{op.Name}, got {{{r.NamespaceURI}}}{r.LocalName}");
            bool empty = r.IsEmptyElement; r.ReadStartElement();
            if (empty) return args;
            var dict = XmlDictionaryReader.CreateDictionaryReader(r);
            for (int i = 0; i < op.Params.Length; i++)
            {
                var p = op.Params[i];
                dict.MoveToContent();
                if (dict.IsStartElement(p.Name, ns))
                    args[i] = new DataContractSerializer(p.ParameterType, p.Name, ns).ReadObject(dict, verifyObjectName: true);
            }
            return args;
        }

        string Reply(Op op, object result)
        {
            var sb = new StringBuilder();
            using (var w = XmlDictionaryWriter.CreateDictionaryWriter(XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true })))
            {
                w.WriteStartElement("s", "Envelope", SoapNs);
                w.WriteStartElement("s", "Body", SoapNs);
                w.WriteStartElement(op.Name + "Response", ns);
                if (op.ReturnType != typeof(void))
                    new DataContractSerializer(op.ReturnType, op.Name + "Result", ns).WriteObject(w, result);
                w.WriteEndElement(); w.WriteEndElement(); w.WriteEndElement();
            }
            return sb.ToString();
        }

        public static string Fault(string code, string text) =>
            "<s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Body><s:Fault xmlns:a=\"http://schemas.microsoft.com/ws/2005/05/addressing/none\">" +
            "<faultcode>" + code + "</faultcode><faultstring xml:lang=\"en-US\">" + System.Security.SecurityElement.Escape(text) + "</faultstring>" +
            "</s:Fault></s:Body></s:Envelope>";
    }
}
