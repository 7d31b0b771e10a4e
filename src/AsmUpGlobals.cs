/*
 * Defines the enums shared across the update code: the kinds of parts an update sequence holds,
 * the stages at which scripts run, how and when package files are replaced, script targets,
 * variable kinds, DTS actions, system-info kinds and package load states. Several enums use
 * power-of-two values, and some members carry FlagDescription attributes with Russian display
 * text.
 */
using System;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using GenTools;
using System.Windows.Forms;
using System.Data.SqlClient;
using MalibuSrv;
using Microsoft.Win32;

namespace AsmUp
{  
    //Типы обновлений
    public enum SequenceType
    {
        /// <summary>
        /// Restruct and Restart parts are added directly by CreateUpdateSequence; the other kinds
        /// are for parts that the package's own elements add.
        /// </summary>
        Script,
        FileUpdate,
        Restruct,
        Restart,
        DTS,
		Report,
		BatFile
    } ;
    //Этапы обновления
    public enum eScriptAction
    {
        /// <summary>
        /// The values are single bits, but the enum has no Flags attribute, and
        /// CreateUpdateSequence passes exactly one value at a time.
        /// </summary>
        BeforeUpdate = 0x0001,
        AfterUpdate = 0x0002,
        BeforeRestr = 0x0004,
        AfterRestr = 0x0008        
    }    

    //Тип файла 
    public enum eFileAction
    {
        /// <summary>
        /// The zero value means the file is used only while the update runs and is not installed.
        /// </summary>
        [FlagDescription("Файл нужен только для процесса обновления")]
        OnlyForUpdateProcess = 0x00,
        [FlagDescription("Будет заменён после процесса обновления")]        
        ReplaceAfterUpdate = 0x01,
        [FlagDescription("Будет заменён перед процессом обновления")]
        ReplaceBeforeUpdate = 0x02
    }

    //Время действия файла
    public enum eFielsTimes
    {
        /// <summary>
        /// Never is the zero value, so a field left at its default means the file is used at
        /// neither stage.
        /// </summary>
        Never = 0x00,
        BeforeRestr = 0x01,//файл будет полезным только перед реструктуризацией            
        AfterRestr = 0x02//файл будет полезен после реструктуризации
    }

    public enum eFileReplaceMode
    {
        Optimistic = 0x00,
        PessimisticSoft = 0x01,
        PessimisticHard = 0x02
    }

    public enum eRestrMode
    {
        Standart,
        Advanced
    }

    [Flags]
    public enum eScriptTarget
    {
        /// <summary>
        /// All equals Work | View (1 | 2 = 3), so a value of All contains both target bits.
        /// </summary>
        Work = 0x0001,
        View = 0x0002,
        All = 0x0003
    }

    public enum eVarType
    {
        none = 0x00,
        userSession = 0x01,
        fileStream = 0x02,
        userOutput = 0x03
    }

    //действия с DTS
    /// <summary>
    /// действия с DTS
    /// </summary>
    public enum eDTSAction
    {
        /// <summary>
        /// вставить файл(стандартный)
        /// </summary>
        Insert,
        /// <summary>
        /// удалить запись
        /// </summary>
        Delete
    }

	[Flags]
	enum eScriptActions
	{
		/// <summary>
		/// Each named action after none is a separate bit from 0x01 to 0x20, so a combined value
		/// can select any set of stages.
		/// </summary>
		none = 0x00,
		[FlagDescription("перед выполнением всяких обновлений, то эсть сразу, после открытия пакета")]
		beforeUpdate = 0x01,
		[FlagDescription("после всех обновлений, но до выхода из функции обновления")]
		afterUpdate = 0x02,
		[FlagDescription("перед реструктуризацией")]
		beforeRestart = 0x04,
		[FlagDescription("после реструктуризации")]
		afterRestart = 0x08,
		[FlagDescription("перед рестартом программы (может не выполниться)")]
		beforeRestr = 0x10,
		[FlagDescription("после загрузки программы, после рестарта")]
		afterRestr = 0x20
	}

    [Flags]
    public enum eSysInfoAction
    {
        /// <summary>
        /// Only the zero member exists, so no action bits are defined yet.
        /// </summary>
        nothing=0x00
    }
    public enum eSysInfoType
    {
        /// <summary>
        /// The kinds after none are distinct bits from 0x01 to 0x40, even though the enum has no
        /// Flags attribute.
        /// </summary>
        none=0x00,
        dateCreate=0x01,
        baseGUID =0x02,
        currentGUID=0x04,
        creatorHost=0x08,
        pckType =0x10,
        restrPath=0x20,
        comment=0x40,
    }
    public enum eMupStatuses
    {
        /// <summary>
        /// UpdateAsync checks for Loded to skip a package that the host settings already record as
        /// installed.
        /// </summary>
        UnLoaded,
        InProcess,
        Loded
    }
}
