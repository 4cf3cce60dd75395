/*
 * Holds unit rows read in order from a spreadsheet. Each UnitTuple carries a unit's asset bundle
 * and path, model and event names, scale, and sound bundle and path with three sound names.
 * CharacterObject.unitEntity holds one of these rows.
 */
using System.Collections.Generic;

public class UnitTable
{
	public List< UnitTuple >	unitList	= new List< UnitTuple >();	// 엑셀 시트에서 순차적으로 읽은 값

	public class UnitTuple
	{
		public string			unitIndex
		{
			get;
			set;
		}
		
		public string			unitBundle
		{
			get;
			set;
		}
		
		public string			unitPath
		{
			get;
			set;
		}
		
		public string			modelName
		{
			get;
			set;
		}
		
		public string			eventName
		{
			get;
			set;
		}
		
		public float			scale
		{
			get;
			set;
		}
		
		public string			soundBundle
		{
			get;
			set;
		}
		
		public string			soundPath
		{
			get;
			set;
		}
		
		public string			sound1Name
		{
			get;
			set;
		}
		
		public string			sound2Name
		{
			get;
			set;
		}
		
		public string			sound3Name
		{
			get;
			set;
		}
	}
}
