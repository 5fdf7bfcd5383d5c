/*
 * Converts an accordion's style between TAccordionStyle and the int used by the accordion's own
 * members, with no range check.
 */
namespace PCB;

public static class IPCB_AccordionHelper {
	public static TAccordionStyle GetState_Style(this IPCB_Accordion pcb_accordionIntf) {
		return (TAccordionStyle)pcb_accordionIntf.Internal_GetState_Style();
	}

	public static void SetState_Style(this IPCB_Accordion pcb_accordionIntf, TAccordionStyle argValue) {
		int i = (int)argValue;
		pcb_accordionIntf.SetState_Style(i);
	}
}
