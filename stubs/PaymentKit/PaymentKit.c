/* Stand-in for the native payment plug-in that PaymentKit_Android and GACCT_Android import
 * ("PaymentKit"): it plays the store and the account server (GACCT) in one. Each answer goes by
 * UnitySendMessage to the object named by PaymentKit_setEventListenerName; a block goes as its hex
 * address, laid out as brameren.Payment.Allocator reads it (Header, meta, rows at contentSize
 * stride, dataBlock: a table of the strings the block points to), all from malloc so FreeHGlobal
 * frees it. Not the plug-in's code.
 *
 * The store answers unpaid: a payment is canceled unless a test called
 * PaymentKitStandIn_approveNextPayment just before. Its products are the lines of
 * PaymentKitProducts.txt next to this library. The account server works from what it is sent:
 * - a request needs a URL on this machine (the server is here), a user agent and a token;
 * - age: whole years from the birth date to today;
 * - charge limit: one row per price; a price is active (may be charged) when it is in JPY and within
 *   the monthly limit for the age last sent: 5000 under 16, 10000 under 20, none from 20;
 * - verify: one row per purchase in the block given (the block stays the caller's); each must be an
 *   order the store has not finished and name a product sent along, whose price in paid coins it
 *   adds to the balance. No free coins are given. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

void UnitySendMessage(const char *gameObject, const char *method, const char *message);

typedef struct { unsigned headerSize, metaSize, contentSize, contentCount, dataBlockCount; void **dataBlock; } Header;
typedef struct { char *id, *localizedTitle, *localizedDescription, *localizedPrice, *currency; double price; } Product;
typedef struct { char *iOSStoreReceipt; int iOSDeprecatedReceipt; } MetaPurchase;
typedef struct { char *orderId, *productId, *data, *androidSignature; } Purchase;
typedef struct { int isError; char *reasons; int statusCode; } GACCTError;
typedef struct { GACCTError error; int CurrentFreeCoin, CurrentPaidCoin, AdditionalFreeCoin, AdditionalPaidCoin; } MetaVerify;
typedef struct { double price; int active; } ChargeLimit;
typedef struct { int age; } Age;

/* The strings of one block, for its dataBlock table. */
typedef struct { void **items; unsigned count; } Strings;

static char listener[256], userAgent[256];
static Purchase *pending;
static int pendingCount, orders, approveNext, lastAge = -1, paidCoin;

/* A malloc'd copy of text, listed in s when there is one. */
static char *keep(Strings *s, const char *text)
{
    char *copy = strdup(text ? text : "");
    if (s)
    {
        s->items = realloc(s->items, (s->count + 1) * sizeof(void *));
        s->items[s->count++] = copy;
    }
    return copy;
}

static Purchase copyPurchase(const Purchase *p, Strings *s)
{
    return (Purchase){ keep(s, p->orderId), keep(s, p->productId), keep(s, p->data), keep(s, p->androidSignature) };
}

/* Builds the block in one malloc and sends its address to the listener. */
static void sendBlock(const char *method, const void *meta, unsigned metaSize, const void *rows, unsigned rowSize, unsigned count, Strings *s)
{
    Header h = { sizeof(Header), metaSize, rowSize, count, s->count, s->items };
    char *block = malloc(sizeof h + metaSize + (size_t)rowSize * count), hex[32];
    memcpy(block, &h, sizeof h);
    memcpy(block + sizeof h, meta, metaSize);
    memcpy(block + sizeof h + metaSize, rows, (size_t)rowSize * count);
    snprintf(hex, sizeof hex, "%lx", (unsigned long)(uintptr_t)block);
    UnitySendMessage(listener, method, hex);
}

/* Finds id in the catalogue next to this library; f gets the six fields, pointing into line. */
static int findProduct(const char *id, char *line, int size, char **f)
{
    Dl_info self;
    char path[4096];
    int found = 0;
    dladdr((void *)findProduct, &self);
    snprintf(path, sizeof path, "%.*sPaymentKitProducts.txt", (int)(strrchr(self.dli_fname, '/') + 1 - self.dli_fname), self.dli_fname);
    FILE *file = fopen(path, "r");
    while (id && file && !found && fgets(line, size, file))
    {
        line[strcspn(line, "\r\n")] = 0;
        f[0] = strtok(line, "\t");
        for (int i = 1; i < 6; i++)
            f[i] = strtok(NULL, "\t");
        found = line[0] != '#' && f[5] && strcmp(f[0], id) == 0;
    }
    if (file)
        fclose(file);
    return found;
}

static int findPending(const char *orderId)
{
    for (int i = 0; i < pendingCount; i++)
        if (orderId && strcmp(pending[i].orderId, orderId) == 0)
            return i;
    return -1;
}

static void sendPurchases(const Purchase *from, int count)
{
    Strings s = { 0 };
    MetaPurchase meta = { NULL, 0 };
    Purchase *rows = calloc(count, sizeof *rows);
    for (int i = 0; i < count; i++)
        rows[i] = copyPurchase(&from[i], &s);
    sendBlock("__PaymentKit__OnPurchaseSucceeded", &meta, sizeof meta, rows, sizeof *rows, count, &s);
    UnitySendMessage(listener, "__PaymentKit__OnPurchaseFinished", "success");
    free(rows);
}

static void setup(const char *key)
{
    if (key && *key)
        UnitySendMessage(listener, "__PaymentKit__OnSetupSucceeded", "store ready");
    else
        UnitySendMessage(listener, "__PaymentKit__OnSetupFailed", "no key");
}

void PaymentKit_init(const char *publicKey)
{
    setup(publicKey);
}

void PaymentKit_initWithResourceId(const char *resourceId)
{
    setup(resourceId);
}

void PaymentKit_setEventListenerName(const char *name)
{
    snprintf(listener, sizeof listener, "%s", name ? name : "");
}

void PaymentKit_requestProductDetails(const char **ids, int length)
{
    Strings s = { 0 };
    Product *rows = calloc(length + 1, sizeof *rows);
    char line[1024], *f[6], unknown[1024] = "";
    int count = 0;
    for (int i = 0; i < length; i++)
    {
        size_t used = strlen(unknown);
        if (findProduct(ids[i], line, sizeof line, f))
            rows[count++] = (Product){ keep(&s, f[0]), keep(&s, f[1]), keep(&s, f[2]), keep(&s, f[3]), keep(&s, f[4]), atof(f[5]) };
        else
            snprintf(unknown + used, sizeof unknown - used, "%s%s", used ? ", " : "unknown products: ", ids[i] ? ids[i] : "");
    }
    if (count)
        sendBlock("__PaymentKit__OnUpdateProductDetails", "", 0, rows, sizeof *rows, count, &s);
    if (*unknown)
        UnitySendMessage(listener, "__PaymentKit__OnQueryInventoryFailed", unknown);
    free(rows);
}

/* For tests only: the next payment is paid. Neither this library nor the example calls it. */
void PaymentKitStandIn_approveNextPayment(void)
{
    approveNext = 1;
}

void PaymentKit_startPayment(const char *productId)
{
    char line[1024], *f[6], orderId[32], data[1024];
    int approved = approveNext;
    approveNext = 0;
    if (!findProduct(productId, line, sizeof line, f))
        UnitySendMessage(listener, "__PaymentKit__OnPurchaseFailed", "unknown product");
    else if (!approved)
        UnitySendMessage(listener, "__PaymentKit__OnPurchaseCanceled", "not paid");
    else
    {
        snprintf(orderId, sizeof orderId, "order-%d", ++orders);
        snprintf(data, sizeof data, "{\"orderId\":\"%s\",\"productId\":\"%s\"}", orderId, productId);
        Purchase made = { orderId, f[0], data, "" };
        pending = realloc(pending, (pendingCount + 1) * sizeof *pending);
        pending[pendingCount++] = copyPurchase(&made, NULL);
        sendPurchases(&made, 1);
        return;
    }
    UnitySendMessage(listener, "__PaymentKit__OnPurchaseFinished", "failure");
}

void PaymentKit_resumePayment(void)
{
    if (pendingCount)
        sendPurchases(pending, pendingCount);
}

void PaymentKit_finishedPaymentTransaction(const char *orderId)
{
    int i = findPending(orderId);
    if (i < 0)
        return;
    free(pending[i].orderId);
    free(pending[i].productId);
    free(pending[i].data);
    free(pending[i].androidSignature);
    pending[i] = pending[--pendingCount];
}

void GACCT_setUserAgent(const char *agent)
{
    snprintf(userAgent, sizeof userAgent, "%s", agent ? agent : "");
}

static GACCTError fail(Strings *s, int statusCode, const char *reasons)
{
    return (GACCTError){ 1, keep(s, reasons), statusCode };
}

/* The error block every answer starts with. */
static GACCTError check(const char *url, const char *token, Strings *s)
{
    if (!url || (!strstr(url, "://127.0.0.1") && !strstr(url, "://localhost")))
        return fail(s, 503, "no account server at this URL");
    if (!*userAgent)
        return fail(s, 400, "no user agent");
    if (!token || !*token)
        return fail(s, 401, "no token");
    return (GACCTError){ 0, keep(s, "OK"), 200 };
}

void GACCT_sendAge(const char *url, const char *token, int year, int month, int day)
{
    Strings s = { 0 };
    GACCTError meta = check(url, token, &s);
    time_t now = time(NULL);
    struct tm today = *localtime(&now), birth = { .tm_year = year - 1900, .tm_mon = month - 1, .tm_mday = day, .tm_hour = 12, .tm_isdst = -1 };
    /* mktime moves an impossible date (31 February) on, so a moved date is not valid. */
    int valid = mktime(&birth) <= now && birth.tm_mon == month - 1 && birth.tm_mday == day;
    Age row = { today.tm_year - birth.tm_year - (today.tm_mon * 100 + today.tm_mday < birth.tm_mon * 100 + birth.tm_mday) };
    if (!meta.isError && !valid)
        meta = fail(&s, 400, "invalid birth date");
    if (!meta.isError)
        lastAge = row.age;
    sendBlock("__GACCT__OnAgeResponse", &meta, sizeof meta, &row, sizeof row, !meta.isError, &s);
}

void GACCT_sendChargeLimit(const char *url, const char *token, const char *currency, const double *prices, int count)
{
    Strings s = { 0 };
    GACCTError meta = check(url, token, &s);
    ChargeLimit *rows = calloc(count + 1, sizeof *rows);
    double limit = lastAge < 16 ? 5000 : lastAge < 20 ? 10000 : 1e300;
    if (!meta.isError && (!currency || strcmp(currency, "JPY") != 0))
        meta = fail(&s, 400, "limits are in JPY");
    else if (!meta.isError && lastAge < 0)
        meta = fail(&s, 400, "no age sent");
    for (int i = 0; i < count; i++)
        rows[i] = (ChargeLimit){ prices[i], !meta.isError && prices[i] <= limit };
    sendBlock("__GACCT__OnChargeLimitResponse", &meta, sizeof meta, rows, sizeof *rows, count, &s);
    free(rows);
}

void GACCT_sendVerify(const char *url, const char *token, const char *block, const Product *products, int productCount)
{
    Strings s = { 0 };
    MetaVerify meta = { check(url, token, &s), 0, paidCoin, 0, 0 };
    const Header *h = (const Header *)block;
    unsigned count = h ? h->contentCount : 0;
    Purchase *rows = calloc(count + 1, sizeof *rows);
    for (unsigned i = 0; i < count; i++)
    {
        const Purchase *p = (const Purchase *)(block + h->headerSize + h->metaSize + h->contentSize * i);
        int j = 0;
        while (j < productCount && strcmp(products[j].id, p->productId) != 0)
            j++;
        rows[i] = copyPurchase(p, &s);
        if (findPending(p->orderId) < 0 || j == productCount)
            meta.error = meta.error.isError ? meta.error : fail(&s, 400, "unknown order or product");
        else
            meta.AdditionalPaidCoin += (int)products[j].price;
    }
    if (!count && !meta.error.isError)
        meta.error = fail(&s, 400, "no purchase to verify");
    if (meta.error.isError)
        meta.AdditionalPaidCoin = 0;
    paidCoin += meta.AdditionalPaidCoin;
    sendBlock("__GACCT__OnVerifyResponse", &meta, sizeof meta, rows, sizeof *rows, count, &s);
    free(rows);
}
