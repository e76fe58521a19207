namespace Repetrel
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The HeadType enum.
    /// </summary>
    public enum HeadType
    {
        /// <summary>
        /// The mk1
        /// </summary>
        [Description("MK1")] MK1,                        // 0      RP MK1 Team Solid
        /// <summary>
        /// The mk2
        /// </summary>
        [Description("MK2")] MK2,                        // 1      RP MK2 or Blue
        /// <summary>
        /// The M k450
        /// </summary>
        [Description("MK450")] MK450,                    // 2      MK4 - Hydra - half fuel pump E-Volver
        /// <summary>
        /// The emo 25 i
        /// </summary>
        [Description("Emo_25")] Emo_25,                  // 3      E-Motion 25 micron inner
        /// <summary>
        /// The emo 50 i
        /// </summary>
        [Description("Emo_50")] Emo_50,                  // 4      E-Motion 50 micron inner
        /// <summary>
        /// The volcano 25 i
        /// </summary>
        [Description("Volano_15")] Volcano_15,           // 5      E-Motion Volcano 15 micron inner
        /// <summary>
        /// The volcano 2538 t
        /// </summary>
        [Description("Volcano_25")] Volcano_25,          // 6      E-Motion Volcano 25 micron 3.8mm Input
        /// <summary>
        /// The volcano 5038 t
        /// </summary>
        [Description("Volcano_50")] Volcano_50,          // 7      E-Motion Volcano 50 micron 3.8mm Inout
        /// <summary>
        /// The krakatoa 15 i
        /// </summary>
        [Description("Krakatoa_15")] Krakatoa_15,        // 8      E-Motion Krakatoa 15 micron inner
        /// <summary>
        /// The tambora15 i
        /// </summary>
        [Description("Tambora_15")] Tambora_15,          // 9      E-Motion Tambora 15 micron inner
        /// <summary>
        /// The laser 2
        /// </summary>
        [Description("Laser_2")] Laser_2,                // 10    E-Motion Laser 2 watt
        /// <summary>
        /// The laser 5
        /// </summary>
        [Description("Laser_5")] Laser_5,                // 11     E-Motion Laser 5 watt
        /// <summary>
        /// The laser 6
        /// </summary>
        [Description("Laser_6")] Laser_6,                // 12     E-Motion Laser 6 watt
        /// <summary>
        /// The laser 40
        /// </summary>
        [Description("Laser_40")] Laser_40,              // 13     E-Motion Laser 40 watt
        /// <summary>
        /// The laser 80
        /// </summary>
        [Description("Laser_80")] Laser_80,              // 14     E-Motion Laser 80 watt
        /// <summary>
        /// The laser 150
        /// </summary>
        [Description("Laser_150")] Laser_150,            // 15     E-Motion Laser 150 watt
        /// <summary>
        /// The ray t1
        /// </summary>
        [Description("UvLIght_Ray")] UvLIght_Ray,        // 16     E-Motion UV/Taser Type 1
        /// <summary>
        /// The co2 lens
        /// </summary>
        [Description("CO2_Laser_Lens")] CO2_Laser_Lens,  // 17     New HL-GL1 laser head type
        /// <summary>
        /// The ink jet1
        /// </summary>
        [Description("InkJet_1")] InkJet_1,              // 18     New RDP type 1 Pieso Head
        /// <summary>
        /// The ink jet2
        /// </summary>
        [Description("InkJet_2")] InkJet_2,              // 19     New RDP type 2 Piezo Head
        /// <summary>
        /// The quit storm
        /// </summary>
        [Description("Quiet_Storm")] Quiet_Storm,        // 20     New Stepper driven head
        /// <summary>
        /// The microscope
        /// </summary>
        [Description("Microscope")] Microscope,          // 21     New spectography head
        /// <summary>
        /// The hot bed100
        /// </summary>
        [Description("HotBed_100")] HotBed_100,          // 22     New 100 Watt Hot Bed
        /// <summary>
        /// The hot bed120
        /// </summary>
        [Description("HotBed_120")] HotBed_120,          // 23     New 120 Watt Hot Bed
        /// <summary>
        /// The hot bed200
        /// </summary>
        [Description("HotBed_200")] HotBed_200,          // 24     New 200 Watt Hot Bed
        /// <summary>
        /// The hot cold bed
        /// </summary>
        [Description("HotColdBed")] HotColdBed,          // 25     New Dual Control Hot/Cold
        /// <summary>
        /// The drill mill
        /// </summary>
        [Description("Drill_Mill")] Drill_Mill,          // 26     New Drill / Dispense Head
        /// <summary>
        /// The digi tram
        /// </summary>
        [Description("DigiTram")] DigiTram,              // 27     New DigiTram Head
        /// <summary>
        /// The pick place
        /// </summary>
        [Description("PickPlace")] PickPlace,            // 28     New Pick and Place head
        /// <summary>
        /// The SDS nozzle
        /// </summary>
        [Description("SDS")] SDS,                        // 29     New SDS Nozzle
        /// <summary>
        /// The SD s5
        /// </summary>
        [Description("SDS_5")] SDS_5,                    // 30     New SDS Nozzle 5
        /// <summary>
        /// The SD s10
        /// </summary>
        [Description("SDS_10")] SDS_10,                  // 31     New SDS Nozzle 10
        /// <summary>
        /// The SD s30
        /// </summary>
        [Description("SDS_30")] SDS_30,                  // 32     New SDS Nozzle 30
        /// <summary>
        /// The SD s60
        /// </summary>
        [Description("SDS_60")] SDS_60,                  // 33     New SDS Nozzle 60
        /// <summary>
        /// The SD s150
        /// </summary>
        [Description("SDS_150")] SDS_150,                // 34     New SDS Nozzle 150
        /// <summary>
        /// The bit scope
        /// </summary>
        [Description("BitScope")] BitScope,              // 35     New Bitscope head
        /// <summary>
        /// The fil disp
        /// </summary>
        [Description("FilamentDispenser")] FilamentDispenser,          // 36     New Filament Dispenser head
        /// <summary>
        /// The _3phase_ spindle
        /// </summary>
        [Description("_3phase_Spindle")] _3phase_Spindle,              // 37     New 3 phase spindle head
        /// <summary>
        /// The generic head
        /// </summary>
        [Description("Generic_Head")] Generic_Head,                    // 38     New generic soap head
        /// <summary>
        /// The his DS5
        /// </summary>
        [Description("HC_SDS")] HC_SDS,                                // 39     New High Current SDS Nozzle
        /// <summary>
        /// The sonicator
        /// </summary>
        [Description("Sonicator")] Sonicator,                          // 40     New Sonic head
        /// <summary>
        /// The GB can motor
        /// </summary>
        [Description("Can_Motor")] GBCanMotor,                         // 41     New CAN Motor
        /// <summary>
        /// The head types the print panel's head tiles are set to (PrintPanel.HeadTabs.Designer.cs, PrintPanel.PickPlaceAndOutputs.Designer.cs).
        /// </summary>
        [Description("HeatBed")] HeatBed,                              // 42     Hot bed tile
        [Description("Standard_Head")] Standard_Head,                  // 43     Standard print head tile
        [Description("BULLDOG")] BULLDOG,                              // 44
        [Description("KEYENCE")] KEYENCE,                              // 45
        [Description("QUATTRO")] QUATTRO,                              // 46
        [Description("SPINDLE")] SPINDLE,                              // 47
    };

    /// <summary>
    /// The soap PCB enum.
    /// </summary>
    public enum soapPcb
    {
        /// <summary>
        /// The soa p_ PCB_4988_160j NOWIRE
        /// </summary>
        SOAP_PCB_4988_160J_NOWIRE = '0',     // 0     4988 motor driver with 160j board
        /// <summary>
        /// The soa p_ PCB_4982_160j NOWIRE
        /// </summary>
        SOAP_PCB_4982_160J_NOWIRE = '1',     // 1     4982 motor driver with 160j board
        /// <summary>
        /// The soa p_ PCB_4982_160 MJ WIRE
        /// </summary>
        SOAP_PCB_4982_160MJ_WIRE = '2',    // 2     4982 motor driver with 160mj board
        /// <summary>
        /// The soa p_ PCB_4982_160 MJ NOWIRE
        /// </summary>
        SOAP_PCB_4982_160MJ_NOWIRE = '3',  // 3     4982 motor driver with 160mj board
        /// <summary>
        /// The soa p_ PCB_ BTT
        /// </summary>
        SOAP_PCB_BTT = '4',                // 4     0921-02 High Current Heater Board TMC 2209 Controller and Features Three SSRs
        /// <summary>
        /// The soa p_ PCB_405_4988
        /// </summary>
        SOAP_PCB_405_4988 = '5',           // 5     Stepper with TMC control
        /// <summary>
        /// The soa p_ PCB_405_ ENC PWM
        /// </summary>
        SOAP_PCB_405_ENC_PWM = '6',        // 6     SDS Spindle with silent stepper
        /// <summary>
        /// The soa p_ PCB_405_ ENC DAC
        /// </summary>
        SOAP_PCB_405_ENC_DAC = '7',        // 7     SDS Spindle with silent stepper
        /// <summary>
        /// The soa p_ PCB_ unknown
        /// </summary>
        SOAP_PCB_UNKNOWN = (char)255       // UNKOWN
    };

    /// <summary>
    /// The soap RTD enum.
    /// </summary>
    public enum soapRtd
    {
        /// <summary>The soap rtd non e</summary>
        SOAP_RTD_NONE = '0',                 // 0 - Psuedoheads / Drillers / Board w/o 1707 driver / CO2
        /// <summary>The soa p_ RTD 50k</summary>
        SOAP_RTD_50K = '1',                  // 1 - Temp 50k ohm PT100
        /// <summary>The soa p_ RTD 1 meg</summary>
        SOAP_RTD_1M = '2',                   // 2 - (infinite impedance)
        /// <summary>The soa p_ RTD 1k</summary>
        SOAP_RTD_1K = '3',                   // 3 - 1k  (high temp)
        /// <summary>The soa p_ RTD 10k</summary>
        SOAP_RTD_10K = '4',                  // 4 - 10k (standard)
    }

    /// <summary>
    /// The soap device subtype enum.
    /// </summary>
    public enum soapDevSubtype
    {
        /// <summary>The soa p_ de v_ subtyp e_ non e</summary>
        SOAP_DEV_SUBTYPE_NONE = '0',        // 0: UVT CO2 laser w/ UART interface
        /// <summary>The soa p_ de v_ subtyp e_1</summary>
        SOAP_DEV_SUBTYPE_1 = '1',           // 1: Varies by device / 1-tick per rev mill / CO2 Laser no UART
        /// <summary>The soa p_ de v_ subtyp e_2</summary>
        SOAP_DEV_SUBTYPE_2 = '2',           // 2: 2-tick per rev mill
        // Support for old names
        /// <summary>The soa p_ de v_ subtyp e_ c o2_ lase r_ n o_ uart</summary>
        SOAP_DEV_SUBTYPE_C02_LASER_NO_UART = SOAP_DEV_SUBTYPE_1,
        /// <summary>The soa p_ de v_ subtyp e_ c o2_ laser_ UART</summary>
        SOAP_DEV_SUBTYPE_C02_LASER_UART = SOAP_DEV_SUBTYPE_2,
        /// <summary>The soa p_ de v_ subtyp e_ mil l_1_ tic k_ pe r_ rev</summary>
        SOAP_DEV_SUBTYPE_MILL_1_TICK_PER_REV = SOAP_DEV_SUBTYPE_1,
        /// <summary>The soa p_ de v_ subtyp e_ mil l_2_ tic k_ pe r_ rev</summary>
        SOAP_DEV_SUBTYPE_MILL_2_TICK_PER_REV = SOAP_DEV_SUBTYPE_2,
    }

    /// <summary>
    /// The soapDevType enum.
    /// </summary>
    public enum soapDevType
    {
        /// <summary>The soap de v_ typ e_ mk1</summary>
        SOAP_DEV_TYPE_MK1 = '0',
        /// <summary>The soa p_ de v_ typ e_ mk2</summary>
        SOAP_DEV_TYPE_MK2,
        /// <summary>The soa p_ de v_ typ e_ mk450</summary>
        SOAP_DEV_TYPE_MK450,          //2
        /// <summary>The soa p_ de v_ typ e_ em o2 5</summary>
        SOAP_DEV_TYPE_EMO_25,         //3
        /// <summary>The soa p_ de v_ typ e_ em o5 0</summary>
        SOAP_DEV_TYPE_EMO_50,         //4
        /// <summary>The soa p_ de v_ typ e_ volcano 15</summary>
        SOAP_DEV_TYPE_VOLCANO_15,     //5
        /// <summary>The soa p_ de v_ typ e_ volcano 25</summary>
        SOAP_DEV_TYPE_VOLCANO_25,     //6
        /// <summary>The soa p_ de v_ typ e_ volcano 50</summary>
        SOAP_DEV_TYPE_VOLCANO_50,     //7
        /// <summary>The soa p_ de v_ typ e_ krakatoa 15</summary>
        SOAP_DEV_TYPE_KRAKATOA_15,    //8
        /// <summary>The soa p_ de v_ typ e_ tambora 15</summary>
        SOAP_DEV_TYPE_TAMBORA_15,  //9
        /// <summary>The soa p_ de v_ typ e_ ski p_ colon</summary>
        SOAP_DEV_TYPE_SKIP_COLON,    //':'  58
        /// <summary>The soa p_ de v_ typ e_ laser 2</summary>
        SOAP_DEV_TYPE_LASER_2,     // ';'  59
        /// <summary>The soa p_ de v_ typ e_ laser 5</summary>
        SOAP_DEV_TYPE_LASER_5,     // '<'  60
        /// <summary>The soa p_ de v_ typ e_ laser 6</summary>
        SOAP_DEV_TYPE_LASER_6,     // '='  61
        /// <summary>The soa p_ de v_ typ e_ laser 40</summary>
        SOAP_DEV_TYPE_LASER_40,    // '>'  62
        /// <summary>The soa p_ de v_ typ e_ laser 80</summary>
        SOAP_DEV_TYPE_LASER_80,    // '?'  63
        /// <summary>The soa p_ de v_ typ e_ laser 150</summary>
        SOAP_DEV_TYPE_LASER_150,   // '@'  64
        /// <summary>The soa p_ de v_ typ e_ uvligh t_ ray</summary>
        SOAP_DEV_TYPE_UVLIGHT_RAY,  // 'A'  65
        /// <summary>The soa p_ de v_ typ e_ c o2_ lens</summary>
        SOAP_DEV_TYPE_CO2_LENS,    // 'B'  66
        /// <summary>The soa p_ de v_ typ e_ inkjet1</summary>
        SOAP_DEV_TYPE_INKJET1,     // 'C'  67
        /// <summary>The soa p_ de v_ typ e_ inkjet2</summary>
        SOAP_DEV_TYPE_INKJET2,     // 'D'  68
        /// <summary>The soa p_ de v_ typ e_ qui e t_ storm</summary>
        SOAP_DEV_TYPE_QUIET_STORM,  // 'E'  69
        /// <summary>The soa p_ de v_ typ e_ microscope</summary>
        SOAP_DEV_TYPE_MICROSCOPE,   // 'F'  70
        /// <summary>The soa p_ de v_ typ e_ hotbe d_100</summary>
        SOAP_DEV_TYPE_HOTBED_100,  // 'G'  71
        /// <summary>The soa p_ de v_ typ e_ hotbe d_120</summary>
        SOAP_DEV_TYPE_HOTBED_120,  // 'H   72
        /// <summary>The soa p_ de v_ typ e_ hotbe d_200</summary>
        SOAP_DEV_TYPE_HOTBED_200,  // 'I'  73
        /// <summary>The soa p_ de v_ typ e_ hotcoldbed</summary>
        SOAP_DEV_TYPE_HOTCOLDBED,  //'J'    74
        /// <summary>The soa p_ de v_ typ e_ dril l_ mill</summary>
        SOAP_DEV_TYPE_DRILL_MILL,  //'K'    75
        /// <summary>The soa p_ de v_ typ e_ digitram</summary>
        SOAP_DEV_TYPE_DIGITRAM,     //'L'    76
        /// <summary>The soa p_ de v_ typ e_ pickplace</summary>
        SOAP_DEV_TYPE_PICKPLACE,    //'M'    77
        /// <summary>The soa p_ de v_ typ e_ SDS</summary>
        SOAP_DEV_TYPE_SDS,          //'N'    78
        /// <summary>The soa p_ de v_ typ e_ SD s_5</summary>
        SOAP_DEV_TYPE_SDS_5,        //'O'    79
        /// <summary>The soa p_ de v_ typ e_ SD s_10</summary>
        SOAP_DEV_TYPE_SDS_10,       //'P'    80
        /// <summary>The soa p_ de v_ typ e_ SD s_30</summary>
        SOAP_DEV_TYPE_SDS_30,       //'Q'    81
        /// <summary>The soa p_ de v_ typ e_ SD s_60</summary>
        SOAP_DEV_TYPE_SDS_60,       //'R'    82
        /// <summary>The soa p_ de v_ typ e_ SD s_150</summary>
        SOAP_DEV_TYPE_SDS_150,      //'S'    83
        /// <summary>The soa p_ de v_ typ e_ bitscope</summary>
        SOAP_DEV_TYPE_BITSCOPE,     //'T'    84
        /// <summary>The soa p_ de v_ typ e_ fil disp</summary>
        SOAP_DEV_TYPE_FIL_DISP,     //'U'    85
        /// <summary>The soa p_ de v_ typ e_3phase Spindle</summary>
        SOAP_DEV_TYPE_3phase_Spindle, //'V'    86
        /// <summary>The soa p_ de v_ typ e_ generi c_ head</summary>
        SOAP_DEV_TYPE_GenericHead,  //'W'    87
        /// <summary>The soa p_ de v_ typ e_ rh_ syringe</summary>
        SOAP_DEV_TYPE_RH_Syringe,   //'X'88
        /// <summary>The soa p_ de v_ typ e_ sonicator</summary>
        SOAP_DEV_TYPE_Sonicator,    //'Y'89
        SOAP_DEV_TYPE_CanMotor,   //'Z'90
    }

    /// <summary>
    /// The CONNECTMODE enum.
    /// </summary>
    public enum CONNECTMODE
    {
        /// <summary>The non e</summary>
        NONE,     // Indicates not connected, get intial Xmt and Rcv Channel
        /// <summary>The normal</summary>
        NORMAL,   //Indicates connected, set at connect time
        /// <summary>The ca n2</summary>
        CAN       //Indicates connected, set at connect time - same as normal until we figure it out
    };
}
