/*
 * Holds a list of named script bodies, each tagged with an action, a target and a Guid, and maps
 * them to XML through serializer attributes as the part whose file name is AsmScripts.xml. When an
 * update sequence is built for one action, each script whose Action equals it is appended as a
 * Script step, with consecutive order values. The Guid stored in each step is the key
 * GetScriptByGUID later uses to find the script again.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AsmUp
{
    [System.Diagnostics.DebuggerDisplay("Name = {_name}")]
    public class AsmScript
    {
        eScriptAction _action = eScriptAction.AfterRestr;
        eScriptTarget _target = eScriptTarget.All;
        string _body;
        string _name;
        /// <summary>
        /// Each new instance gets a fresh Guid. XmlSerializer builds objects through the
        /// parameterless constructor and then sets properties, so a deserialized script ends up
        /// with its stored Guid instead.
        /// </summary>
        Guid _guid = Guid.NewGuid();

        [XmlElement]
        [ReadOnly(true)]
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }
        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [XmlElement]
        public eScriptAction Action
        {
            get { return _action; }
            set { _action = value; }
        }
        /// <summary>
        /// Определяет, где выполнять скрипт
        /// </summary>
        [XmlElement]
        public eScriptTarget Target
        {
            get { return _target; }
            set { _target = value; }
        }
        [XmlAttribute]
        [ReadOnly(true)]
        public Guid Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public AsmScript()
        { }
        /// <summary>
        /// Only the name, body and action come from the arguments, so Target stays at All.
        /// </summary>
        public AsmScript(string name, string body, eScriptAction action) : this()
        {
            _name = name;
            _body = body;
            _action = action;
        }
    }

    public class AsmScripts : AsmPart
    {
        List<AsmScript> _scripts = new List<AsmScript>();

        [XmlElement]
        public List<AsmScript> Scripts
        {
            get { return _scripts; }
            set { _scripts = value; }
        }

        /// <summary>
        /// Runs a linear search and returns the first script with a matching Guid, or null when
        /// none matches.
        /// </summary>
        public AsmScript GetScriptByGUID(Guid guid)
        {
            foreach(AsmScript script in Scripts)
            {
                if (script.Guid == guid)
                    return script;
            }

            return null;
        }

        #region Overrides
        public override string FileName { get { return "AsmScripts.xml"; } }
        /// <summary>
        /// The order value is incremented once per added step: with order 10 and three matching
        /// scripts, the steps get 10, 11 and 12. The advanced value is not returned to the caller.
        /// </summary>
        public override void CreateSelfSequence(UpdateSequence sequence, eScriptAction action, int order)
        {
            foreach (AsmScript script in _scripts)
            {
                if (script.Action == action)
                {
                    //Проверка на то, нужно ли исполнять этот скрипт в этом месте.
                    sequence.Sequences.Add(new UpdateSequencePart(script.Guid, SequenceType.Script, order++));
                }
            }
        }
        #endregion
    }
}
