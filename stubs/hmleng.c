/* Stand-in for hmleng.dll, the native hazmat engine that ShowMeDll calls and that can't be had
 * here. It is not the engine: it holds a small table of hazmats and answers the calls that src/
 * makes from that table and from the state that the setters write. Built by gcc into
 * libhmleng.so, which Mono loads for "hmleng.dll". */
#include <stdlib.h>
#include <string.h>

/* What the real engine hands out as marking and placard objects; the caller passes their address. */
typedef struct { unsigned pid; unsigned id; int type; const char *psn; } Marking;
typedef struct { unsigned id; unsigned cls; unsigned div; char compat; } Placard;

enum { FUEL_OIL = 1, GASOLINE = 2, DIESEL = 4, KEROSENE = 8, PIH = 16, MARINE = 32, ELEVATED = 64,
       SOUR_CRUDE = 128, NON_ODORIZED_LPG = 256, HIGH_FLASH = 512, EXEMPTION1 = 1024 };

typedef struct {
    unsigned pid;
    const char *id;
    const char *psn[3];  /* proper shipping names (Roman index), NULL after the last */
    const char *div[3];  /* primary class first, then subsidiaries, NULL after the last */
    unsigned pgs;        /* bit n: packing group n allowed; bit 0: no packing group */
    const char *zones;   /* hazard zones allowed, ' ' for none */
    int bulk_ok, ltdqty_ok, flags;
} Record;

static const Record table[] = {
    {0, "", {NULL}, {NULL}, 1, " ", 0, 0, 0}, /* the "no hazmat" placeholder */
    {101, "UN1203", {"Gasoline", "Motor spirit"}, {"3"}, 4, " ", 1, 1, GASOLINE},
    {102, "NA1993", {"Diesel fuel"}, {"3"}, 8, " ", 1, 1, FUEL_OIL | DIESEL | MARINE | HIGH_FLASH},
    {103, "NA1993", {"Fuel oil", "Diesel fuel"}, {"Comb liq"}, 8, " ", 1, 0, FUEL_OIL | DIESEL},
    {104, "UN1223", {"Kerosene"}, {"3"}, 8, " ", 1, 1, KEROSENE | HIGH_FLASH},
    {105, "UN1754", {"Chlorosulfonic acid"}, {"8", "6.1"}, 2, "B", 1, 1, PIH},
    {106, "UN3494", {"Petroleum sour crude oil, flammable, toxic"}, {"3", "6.1"}, 14, " ", 1, 1, SOUR_CRUDE},
    {107, "UN3394", {"Organometallic substance, liquid, pyrophoric, water-reactive"}, {"4.2", "4.3"}, 2, " ", 0, 0, 0},
    {108, "UN1075", {"Liquefied petroleum gas"}, {"2.1"}, 1, " ", 1, 1, NON_ODORIZED_LPG},
    {109, "NA2448", {"Sulfur, molten"}, {"9"}, 8, " ", 1, 0, ELEVATED | EXEMPTION1},
};
#define NUM_RECORDS (sizeof table / sizeof table[0])

typedef struct {
    const Record *rec;
    unsigned weight, roman;
    int unit, pg, bulk, ltdqty;  /* unit 0: pounds, 1: kilograms */
    char zone;
} Hazmat;

static int count(const char *const *list, int max) { int n = 0; while (n < max && list[n]) n++; return n; }

int Init_Hazmat(Hazmat *h, unsigned pid) {
    for (size_t i = 0; i < NUM_RECORDS; i++)
        if (table[i].pid == pid) {
            memset(h, 0, sizeof *h);
            h->rec = &table[i];
            while (!(h->rec->pgs & (1u << h->pg))) h->pg++;
            h->zone = h->rec->zones[0];
            return 1;
        }
    return 0;
}
void *Alloc_Hazmat(void) { Hazmat *h = malloc(sizeof *h); Init_Hazmat(h, 0); return h; }
int Reset_Hazmat(Hazmat *h, unsigned pid) { return Init_Hazmat(h, pid); }

unsigned SearchCT_HazData(const char *query, unsigned field, unsigned prev) {
    size_t i = 0;
    if (field != 2) return 0;  /* field 2 is the ID, the only field searched */
    while (prev && i < NUM_RECORDS && table[i].pid != prev) i++;
    for (i++; i < NUM_RECORDS; i++)
        if (strcmp(table[i].id, query) == 0) return table[i].pid;
    return 0;
}

int GetPID_Hazmat(Hazmat *h) { return (int)h->rec->pid; }
const char *GetID_Hazmat(Hazmat *h) { return h->rec->id; }
const char *GetPrimaryClass_Hazmat(Hazmat *h) { return h->rec->div[0] ? h->rec->div[0] : ""; }
int GetNumHazDivs_Hazmat(Hazmat *h) { return count(h->rec->div, 3); }
const char *GetHazDivString_Hazmat(Hazmat *h, unsigned i) { return i < (unsigned)count(h->rec->div, 3) ? h->rec->div[i] : NULL; }
int HasSubsidiary_Hazmat(Hazmat *h, const char *cls) {
    for (int i = 1; i < count(h->rec->div, 3); i++)
        if (strcmp(h->rec->div[i], cls) == 0) return 1;
    return 0;
}

unsigned GetNumRomanPSNs_Hazmat(Hazmat *h) { return count(h->rec->psn, 3); }
int SetRomanIndex_Hazmat(Hazmat *h, unsigned i) {
    if (i >= GetNumRomanPSNs_Hazmat(h)) return 0;
    h->roman = i;
    return 1;
}
const char *GetRomanPSN_Hazmat(Hazmat *h) { return h->roman < GetNumRomanPSNs_Hazmat(h) ? h->rec->psn[h->roman] : ""; }

void SetWeightUnit_Hazmat(Hazmat *h, int unit) { h->unit = unit; }
void SetWeight_Hazmat(Hazmat *h, unsigned w) { h->weight = w; }
unsigned GetWeight_Hazmat(Hazmat *h, int unit) {
    if (unit == h->unit) return h->weight;
    return (unsigned)(unit == 1 ? h->weight * 0.45359237 + 0.5 : h->weight / 0.45359237 + 0.5);
}

int HasPackingGroup_Hazmat(Hazmat *h, int pg) { return pg >= 0 && pg <= 3 && (h->rec->pgs & (1u << pg)) != 0; }
int SetPackingGroup_Hazmat(Hazmat *h, int pg) {
    if (!HasPackingGroup_Hazmat(h, pg)) return 0;
    h->pg = pg;
    return 1;
}
int GetPackingGroup_Hazmat(Hazmat *h) { return h->pg; }

int IsHazardZoneAllowed_Hazmat(Hazmat *h, char zone) { return zone != 0 && strchr(h->rec->zones, zone) != NULL; }
void SetHazardZone_Hazmat(Hazmat *h, char zone) { h->zone = zone; }
char GetHazardZone_Hazmat(Hazmat *h) { return h->zone; }

int IsBulkPackagingAllowed_Hazmat(Hazmat *h) { return h->rec->bulk_ok; }
void SetBulkPackaging_Hazmat(Hazmat *h, int bulk) { h->bulk = bulk != 0; }
int IsBulkPackaging_Hazmat(Hazmat *h) { return h->bulk; }
/* Packing group I and poison-by-inhalation materials don't ship as limited quantities. */
int IsLimitedQuantityAllowed_Hazmat(Hazmat *h) { return h->rec->ltdqty_ok && h->pg != 1 && !(h->rec->flags & PIH); }
void SetLimitedQuantity_Hazmat(Hazmat *h, int ltdqty) { h->ltdqty = ltdqty != 0; }

static int flag(Hazmat *h, int f) { return (h->rec->flags & f) != 0; }
int GetPIH_Hazmat(Hazmat *h) { return flag(h, PIH); }
int IsMarinePollutant_Hazmat(Hazmat *h) { return flag(h, MARINE); }
int IsElevatedTemperature_Hazmat(Hazmat *h) { return flag(h, ELEVATED); }
int IsFuelOil_Hazmat(Hazmat *h) { return flag(h, FUEL_OIL); }
int IsGasoline_Hazmat(Hazmat *h) { return flag(h, GASOLINE); }
int IsDieselFuel_Hazmat(Hazmat *h) { return flag(h, DIESEL); }
int IsKerosene_Hazmat(Hazmat *h) { return flag(h, KEROSENE); }
int IsSourCrudeOil_Hazmat(Hazmat *h) { return flag(h, SOUR_CRUDE); }
int GetNonOdorizedLPG_Hazmat(Hazmat *h) { return flag(h, NON_ODORIZED_LPG); }
int HasExemption_Hazmat(Hazmat *h, int num) { return num >= 1 && num <= 3 && flag(h, EXEMPTION1 << (num - 1)); }

/* 49 CFR 173.150(f): a class 3 liquid with a high flash point and no other hazard. */
int ReclassedToCombustible_Hazmat(Hazmat *h) { return flag(h, HIGH_FLASH) && count(h->rec->div, 3) == 1; }
/* Limited quantities, and combustible liquids outside bulk packaging, need no placard. */
int ExemptFromPlacarding_Hazmat(Hazmat *h) {
    return h->ltdqty || (h->rec->div[0] && strcmp(h->rec->div[0], "Comb liq") == 0 && !h->bulk);
}
/* Ruleset 0 is 49 CFR; the others are international and know only UN numbers. */
int ActiveInRuleset_Hazmat(Hazmat *h, int ruleset) { return h->rec->pid != 0 && (ruleset == 0 || strncmp(h->rec->id, "UN", 2) == 0); }
/* 49 CFR 172.504: what is not on Table 1 is on Table 2. */
int IsTable2_Hazmat(Hazmat *h) {
    static const char *const table1[] = {"1.1", "1.2", "1.3", "2.3", "4.3", "7"};
    const char *cls = h->rec->div[0];
    if (!cls || flag(h, PIH)) return 0;
    for (size_t i = 0; i < sizeof table1 / sizeof table1[0]; i++)
        if (strcmp(cls, table1[i]) == 0) return 0;
    return 1;
}

unsigned GetIDNo_Marking(Marking *m) { return m->id; }
unsigned GetPID_Marking(Marking *m) { return m->pid; }
int GetType_Marking(Marking *m) { return m->type; }
const char *GetPSN_Marking(Marking *m) { return m->psn; }

unsigned GetIDNo_Placard(Placard *p) { return p->id; }
unsigned GetClass_Placard(Placard *p) { return p->cls; }
unsigned GetDivision_Placard(Placard *p) { return p->div; }
char GetRawCompatGroup_Placard(Placard *p) { return p->compat; }
