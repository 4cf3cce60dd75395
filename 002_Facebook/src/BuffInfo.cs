/*
 * Plain data for one buff: a sequence number, a sender unit index and a list of commands, each
 * carrying a flag and three string parameters.
 */
using System.Collections.Generic;

public class BuffInfo
{		
	public int spellSeq { get; set; }
	public string senderUnitIndex { get; set; }	
	public List<CommandInfo> commandyList { get; set; }

	public class CommandInfo {		
		public bool isBuff { get; set; }
		public eSpellCommand command { get; set; }
		public string param1 { get; set; }
		public string param2 { get; set; }
		public string param3 { get; set; }
	}
}
