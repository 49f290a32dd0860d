/* A small replacement for the "Microsoft Visual FoxPro Driver" ODBC driver, written for
 * LandMgr's two statements (frmPropertySetting.ClassBreaksAndDotDensity.cs) and Debian's unixODBC:
 *   SELECT f, count(*) FROM t GROUP BY f ORDER BY f   -- distinct values of f with their counts
 *   select max(a),max(b),... from t                   -- one row, the maximum of each numeric field
 * read from SourceDB/t.dbf (dBASE III, as shapefiles use). Any other statement is an ODBC error.
 * Only the entry points unixODBC and Mono's System.Data.Odbc call on that path are here. */

#include <sql.h>
#include <sqlext.h>
#include <ctype.h>
#include <dirent.h>
#include <iconv.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char state[6]; char msg[512]; } Diag;   /* state[0] == 0: no record */
typedef struct { Diag d; } Env;
typedef struct { Diag d; char dir[4096]; } Conn;
typedef struct { int null; double num; char *str; } Cell;
typedef struct { char name[64]; SQLSMALLINT type; } Col;
typedef struct
{
    Diag d;
    Conn *conn;
    int ncols, nrows, row;          /* row: current row, -1 before the first fetch */
    Col *cols;
    Cell *cells;
} Stmt;

static Diag *diag_of(SQLSMALLINT type, SQLHANDLE h)
{
    if (!h)
        return NULL;
    if (type == SQL_HANDLE_ENV)
        return &((Env *)h)->d;
    if (type == SQL_HANDLE_DBC)
        return &((Conn *)h)->d;
    if (type == SQL_HANDLE_STMT)
        return &((Stmt *)h)->d;
    return NULL;
}

static SQLRETURN fail(Diag *d, const char *state, const char *fmt, const char *arg)
{
    strcpy(d->state, state);
    snprintf(d->msg, sizeof d->msg, fmt, arg ? arg : "");
    return SQL_ERROR;
}

/* Converts between encodings; returns a new string ending in four zero bytes, *n its byte count. */
static char *convert(const char *to, const char *from, const char *src, size_t len, size_t *n)
{
    size_t left = len * 4 + 4;
    char *out = calloc(1, left), *o = out, *in = (char *)src;
    iconv_t cv = iconv_open(to, from);
    iconv(cv, &in, &len, &o, &left);
    iconv_close(cv);
    if (n)
        *n = o - out;
    return out;
}

/* Puts the UTF-8 string s into buf (len bytes) as SQLWCHARs ending in a zero; *outlen gets its
 * full length in bytes; what doesn't fit is cut off with 01004. (Mono's buffers hold 2045
 * SQLWCHARs; a DBF text has at most 254.) */
static SQLRETURN put_text(Diag *d, const char *s, void *buf, SQLLEN len, SQLLEN *outlen)
{
    size_t n;
    char *data = convert("UTF-16LE", "UTF-8", s, strlen(s), &n);
    size_t k = len >= 2 ? (size_t)(len / 2 - 1) * 2 : 0;
    k = n < k ? n : k;
    if (buf && len >= 2)
    {
        memcpy(buf, data, k);
        memset((char *)buf + k, 0, 2);
    }
    free(data);
    if (outlen)
        *outlen = (SQLLEN)n;
    if (k == n)
        return SQL_SUCCESS;
    strcpy(d->state, "01004");
    strcpy(d->msg, "String data, right truncated");
    return SQL_SUCCESS_WITH_INFO;
}

static SQLRETURN put_text16(Diag *d, const char *s, void *buf, SQLLEN len, SQLSMALLINT *outlen)
{
    SQLLEN n;
    SQLRETURN r = put_text(d, s, buf, len, &n);
    if (outlen)
        *outlen = (SQLSMALLINT)n;
    return r;
}

static void clear_result(Stmt *s)
{
    for (int i = 0; i < s->ncols * s->nrows; i++)
        free(s->cells[i].str);
    free(s->cells);
    free(s->cols);
    s->cells = NULL;
    s->cols = NULL;
    s->ncols = s->nrows = 0;
    s->row = -1;
}

/* ---- DBF reading ---- */

typedef struct { char name[64]; char type; int len, dec, off; } Field;
typedef struct { unsigned char *data; long size; int nrec, hdr, reclen, nfields; Field f[255]; char cp[80]; } Dbf;

static void dbf_close(Dbf *t)
{
    free(t->data);
}

/* Converts n bytes of the table's text (code page from its .cpg, else UTF-8) to a new UTF-8 string. */
static char *to_utf8(Dbf *t, const char *src, size_t n)
{
    if (t->cp[0])
        return convert("UTF-8", t->cp, src, n, NULL);
    return strndup(src, n);
}

/* Finds dir/name.ext ignoring case; returns a malloc'd path or NULL. */
static char *find_file(const char *dir, const char *name, const char *ext)
{
    char want[1024];
    snprintf(want, sizeof want, "%s.%s", name, ext);
    DIR *dp = opendir(dir);
    if (!dp)
        return NULL;
    struct dirent *e;
    char *path = NULL;
    while (!path && (e = readdir(dp)))
    {
        if (strcasecmp(e->d_name, want) == 0)
        {
            path = malloc(strlen(dir) + strlen(e->d_name) + 2);
            sprintf(path, "%s/%s", dir, e->d_name);
        }
    }
    closedir(dp);
    return path;
}

static int dbf_open(Stmt *s, const char *table, Dbf *t)
{
    memset(t, 0, sizeof *t);
    char *path = find_file(s->conn->dir, table, "dbf");
    FILE *fp = path ? fopen(path, "rb") : NULL;
    free(path);
    if (!fp)
        return fail(&s->d, "42S02", "Table not found: %s", table), -1;
    fseek(fp, 0, SEEK_END);
    t->size = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    t->data = malloc(t->size + 1);
    if (t->size < 32 || fread(t->data, 1, t->size, fp) != (size_t)t->size)
    {
        fclose(fp);
        dbf_close(t);
        return fail(&s->d, "HY000", "Cannot read table: %s", table), -1;
    }
    fclose(fp);
    unsigned char *h = t->data;
    t->nrec = h[4] | h[5] << 8 | h[6] << 16 | h[7] << 24;
    t->hdr = h[8] | h[9] << 8;
    t->reclen = h[10] | h[11] << 8;

    char *cpg = find_file(s->conn->dir, table, "cpg");
    fp = cpg ? fopen(cpg, "r") : NULL;
    free(cpg);
    if (fp)
    {
        char cp[64] = "";
        if (fscanf(fp, "%63s", cp) == 1 && strcasecmp(cp, "UTF-8") != 0 && strcasecmp(cp, "UTF8") != 0)
            snprintf(t->cp, sizeof t->cp, isdigit((unsigned char)cp[0]) ? "CP%s" : "%s", cp);
        fclose(fp);
    }
    else if (h[29] == 0x4D)             /* language driver id: Chinese GBK */
        strcpy(t->cp, "CP936");

    int off = 1;
    for (int p = 32; p + 32 <= t->hdr && p + 32 <= t->size && h[p] != 0x0D && t->nfields < 255; p += 32)
    {
        Field *f = &t->f[t->nfields++];
        char *nm = to_utf8(t, (char *)h + p, strnlen((char *)h + p, 11));
        snprintf(f->name, sizeof f->name, "%s", nm);
        free(nm);
        f->type = (char)toupper(h[p + 11]);
        f->len = h[p + 16];
        f->dec = h[p + 17];
        f->off = off;
        off += f->len;
    }
    if ((long)t->hdr + (long)t->nrec * t->reclen > t->size)
        t->nrec = t->reclen ? (int)((t->size - t->hdr) / t->reclen) : 0;
    return 0;
}

static Field *dbf_field(Stmt *s, Dbf *t, const char *name)
{
    for (int i = 0; i < t->nfields; i++)
        if (strcasecmp(t->f[i].name, name) == 0)
            return &t->f[i];
    fail(&s->d, "42S22", "Column not found: %s", name);
    return NULL;
}

static int is_numeric(Field *f)
{
    return f->type == 'N' || f->type == 'F';
}

/* Record r's raw value of f with blanks trimmed (text: trailing only); NULL when a blank number or
 * date (a blank text is the empty string). */
static const char *raw_value(Dbf *t, int r, Field *f, size_t *n)
{
    const char *p = (const char *)t->data + t->hdr + (long)r * t->reclen + f->off;
    size_t k = f->len;
    while (k > 0 && (p[k - 1] == ' ' || p[k - 1] == 0))
        k--;
    if (is_numeric(f))
    {
        while (k > 0 && *p == ' ')
        {
            p++;
            k--;
        }
        if (k > 0 && *p == '*')
            k = 0;
    }
    *n = k;
    return k || f->type == 'C' ? p : NULL;
}

/* The number in n raw bytes (not NUL-terminated: the next field follows). */
static double number(const char *p, size_t n)
{
    char buf[256];
    snprintf(buf, sizeof buf, "%.*s", (int)n, p);
    return strtod(buf, NULL);
}

static int deleted(Dbf *t, int r)
{
    return t->data[t->hdr + (long)r * t->reclen] == '*';
}

/* ---- the two statements ---- */

#define MAXTOK 256

static int tokenize(const char *sql, char tok[][256])
{
    int n = 0;
    const char *p = sql;
    while (*p && n < MAXTOK)
    {
        if (isspace((unsigned char)*p) || *p == ';')
        {
            p++;
            continue;
        }
        int k = 0;
        if (strchr(",()*", *p))
            tok[n][k++] = *p++;
        else
            while (*p && !isspace((unsigned char)*p) && !strchr(",()*;", *p) && k < 255)
                tok[n][k++] = *p++;
        tok[n++][k] = 0;
    }
    return n;
}

static int is(const char *tok, const char *word)
{
    return strcasecmp(tok, word) == 0;
}

static void set_col(Col *c, const char *name, SQLSMALLINT type)
{
    snprintf(c->name, sizeof c->name, "%s", name);
    c->type = type;
}

static Dbf *sort_table;
static Field *sort_field;

static int cmp_rows(const void *a, const void *b)
{
    size_t na, nb;
    const char *pa = raw_value(sort_table, *(const int *)a, sort_field, &na);
    const char *pb = raw_value(sort_table, *(const int *)b, sort_field, &nb);
    if (!pa || !pb)
        return (pa != NULL) - (pb != NULL);         /* nulls first */
    if (is_numeric(sort_field))
    {
        double x = number(pa, na), y = number(pb, nb);
        return (x > y) - (x < y);
    }
    int c = memcmp(pa, pb, na < nb ? na : nb);      /* Collate=Machine: byte order */
    return c ? c : (na > nb) - (na < nb);
}

static SQLRETURN run_group(Stmt *s, const char *field, const char *table)
{
    Dbf t;
    if (dbf_open(s, table, &t))
        return SQL_ERROR;
    Field *f = dbf_field(s, &t, field);
    if (!f)
    {
        dbf_close(&t);
        return SQL_ERROR;
    }
    int *rows = malloc(sizeof(int) * (t.nrec + 1)), n = 0;
    for (int r = 0; r < t.nrec; r++)
        if (!deleted(&t, r))
            rows[n++] = r;
    sort_table = &t;
    sort_field = f;
    qsort(rows, n, sizeof(int), cmp_rows);

    s->ncols = 2;
    s->cols = calloc(2, sizeof(Col));
    if (f->type == 'D')
        set_col(&s->cols[0], f->name, SQL_TYPE_DATE);
    else if (!is_numeric(f))
        set_col(&s->cols[0], f->name, SQL_VARCHAR);
    else if (f->type == 'N' && f->dec == 0)     /* as the shapefile reader: N(11+,0) is 64-bit */
        set_col(&s->cols[0], f->name, f->len <= 10 ? SQL_INTEGER : SQL_BIGINT);
    else
        set_col(&s->cols[0], f->name, SQL_DOUBLE);
    set_col(&s->cols[1], "cnt", SQL_INTEGER);
    s->cells = calloc((size_t)2 * (n + 1), sizeof(Cell));
    for (int i = 0; i < n;)
    {
        int j = i + 1;
        while (j < n && cmp_rows(&rows[i], &rows[j]) == 0)
            j++;
        Cell *c = &s->cells[2 * s->nrows++];
        size_t k;
        const char *p = raw_value(&t, rows[i], f, &k);
        c[0].null = p == NULL;
        if (p && is_numeric(f))
            c[0].num = number(p, k);
        else if (p)
            c[0].str = to_utf8(&t, p, k);
        c[1].num = j - i;
        i = j;
    }
    free(rows);
    dbf_close(&t);
    return SQL_SUCCESS;
}

static SQLRETURN run_max(Stmt *s, char (*names)[256], int count, const char *table)
{
    Dbf t;
    if (dbf_open(s, table, &t))
        return SQL_ERROR;
    s->cols = calloc(count, sizeof(Col));
    s->cells = calloc(count, sizeof(Cell));
    for (int i = 0; i < count; i++)
    {
        Field *f = dbf_field(s, &t, names[i]);
        if (f && !is_numeric(f))
            fail(&s->d, "HY000", "Not a numeric field: %s", names[i]);
        if (!f || !is_numeric(f))
        {
            dbf_close(&t);
            clear_result(s);
            return SQL_ERROR;
        }
        char label[300];
        snprintf(label, sizeof label, "max_%s", f->name);
        for (char *q = label; *q; q++)
            *q = (char)tolower((unsigned char)*q);
        set_col(&s->cols[i], label, SQL_DOUBLE);
        Cell *c = &s->cells[i];
        c->null = 1;
        for (int r = 0; r < t.nrec; r++)
        {
            size_t k;
            const char *p = raw_value(&t, r, f, &k);
            if (!p || deleted(&t, r))
                continue;
            double v = number(p, k);
            if (c->null || v > c->num)
                c->num = v;
            c->null = 0;
        }
    }
    s->ncols = count;
    s->nrows = 1;
    dbf_close(&t);
    return SQL_SUCCESS;
}

/* Runs one of the two statements (keywords in any case, blanks free); anything else is 42000. */
static SQLRETURN execute(Stmt *s, const char *sql)
{
    static char tok[MAXTOK][256];
    char names[MAXTOK][256];
    clear_result(s);
    s->d.state[0] = 0;
    int n = tokenize(sql, tok);
    if (n == 15 && is(tok[0], "select") && is(tok[2], ",") && is(tok[3], "count") && is(tok[4], "(")
        && is(tok[5], "*") && is(tok[6], ")") && is(tok[7], "from") && is(tok[9], "group")
        && is(tok[10], "by") && is(tok[12], "order") && is(tok[13], "by")
        && is(tok[11], tok[1]) && is(tok[14], tok[1]))
        return run_group(s, tok[1], tok[8]);
    int i = 1, count = 0;
    while (n >= 1 && is(tok[0], "select") && i + 3 < n && is(tok[i], "max") && is(tok[i + 1], "(")
           && is(tok[i + 3], ")"))
    {
        strcpy(names[count++], tok[i + 2]);
        i += 4;
        if (i < n && is(tok[i], ","))
            i++;
        else
            break;
    }
    if (count > 0 && i + 2 == n && is(tok[i], "from"))
        return run_max(s, names, count, tok[i + 1]);
    return fail(&s->d, "42000", "Statement not supported by this driver: %s", sql);
}

/* ---- handles ---- */

SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out)
{
    if (type == SQL_HANDLE_ENV)
        *out = calloc(1, sizeof(Env));
    else if (type == SQL_HANDLE_DBC)
        *out = calloc(1, sizeof(Conn));
    else if (type == SQL_HANDLE_STMT)
    {
        Stmt *s = calloc(1, sizeof(Stmt));
        s->conn = in;
        s->row = -1;
        *out = s;
    }
    else
        return SQL_ERROR;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE h)
{
    if (type == SQL_HANDLE_STMT)
        clear_result(h);
    free(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeStmt(SQLHSTMT h, SQLUSMALLINT option)
{
    if (option == SQL_CLOSE)
        clear_result(h);
    return SQL_SUCCESS;
}

/* Attributes are accepted and have no effect here. */
SQLRETURN SQL_API SQLSetEnvAttr(SQLHENV h, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLSetConnectAttrW(SQLHDBC h, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLSetStmtAttrW(SQLHSTMT h, SQLINTEGER attr, SQLPOINTER value, SQLINTEGER len)
{
    return SQL_SUCCESS;
}

/* ---- connection ---- */

/* The driver has the wide (SQLWCHAR, UTF-16) forms only: unixODBC hands a connection string to
 * the narrow SQLDriverConnect with non-ASCII characters cut to one byte, and once a driver has
 * SQLDriverConnectW it calls the wide form of the others too. */

static size_t wlen(const SQLWCHAR *s, SQLINTEGER len)
{
    size_t n = 0;
    if (len != SQL_NTS)
        return len;
    while (s[n])
        n++;
    return n;
}

SQLRETURN SQL_API SQLDriverConnectW(SQLHDBC h, SQLHWND wnd, SQLWCHAR *in, SQLSMALLINT inlen,
                                    SQLWCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen,
                                    SQLUSMALLINT completion)
{
    Conn *c = h;
    size_t n = wlen(in, inlen);
    char *cs = convert("UTF-8", "UTF-16LE", (char *)in, n * 2, NULL), *p = cs;
    c->dir[0] = 0;
    while (*p)
    {
        char *key = p, *val, *end;
        while (*p && *p != '=' && *p != ';')
            p++;
        if (*p != '=')
        {
            p += *p == ';';
            continue;
        }
        *p++ = 0;
        val = p + (*p == '{');
        end = *p == '{' ? strchr(val, '}') : NULL;
        end = end ? end : val + strcspn(val, ";");
        p = end + (*end != 0);
        p += *p == ';';
        *end = 0;
        while (isspace((unsigned char)*key))
            key++;
        if (strcasecmp(key, "SourceDB") == 0)
            snprintf(c->dir, sizeof c->dir, "%s", val);
    }
    for (p = c->dir; *p; p++)           /* a Windows-style folder */
        *p = *p == '\\' ? '/' : *p;
    free(cs);
    if (!c->dir[0])
        return fail(&c->d, "08001", "No SourceDB in the connection string%s", NULL);
    if (outlen)
        *outlen = (SQLSMALLINT)n;       /* the completed string is the given one */
    if (out && outmax > 0)
    {
        size_t k = n < (size_t)outmax - 1 ? n : (size_t)outmax - 1;
        memcpy(out, in, k * 2);
        out[k] = 0;
    }
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDisconnect(SQLHDBC h)
{
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLGetInfoW(SQLHDBC h, SQLUSMALLINT type, SQLPOINTER value, SQLSMALLINT len,
                              SQLSMALLINT *outlen)
{
    Conn *c = h;
    if (type == SQL_DRIVER_NAME)
        return put_text16(&c->d, "libvfpodbc.so", value, len, outlen);
    if (type == SQL_DRIVER_ODBC_VER)
        return put_text16(&c->d, "03.00", value, len, outlen);
    return fail(&c->d, "HY096", "Information type not supported%s", NULL);
}

/* ---- statements ---- */

SQLRETURN SQL_API SQLExecDirectW(SQLHSTMT h, SQLWCHAR *text, SQLINTEGER len)
{
    char *sql = convert("UTF-8", "UTF-16LE", (char *)text, wlen(text, len) * 2, NULL);
    SQLRETURN r = execute(h, sql);
    free(sql);
    return r;
}

SQLRETURN SQL_API SQLNumResultCols(SQLHSTMT h, SQLSMALLINT *count)
{
    *count = (SQLSMALLINT)((Stmt *)h)->ncols;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLRowCount(SQLHSTMT h, SQLLEN *count)
{
    *count = ((Stmt *)h)->nrows;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLMoreResults(SQLHSTMT h)
{
    return SQL_NO_DATA;
}

static Col *column(Stmt *s, SQLUSMALLINT n)
{
    if (n < 1 || n > s->ncols)
    {
        fail(&s->d, "07009", "Invalid column number%s", NULL);
        return NULL;
    }
    return &s->cols[n - 1];
}

SQLRETURN SQL_API SQLColAttributeW(SQLHSTMT h, SQLUSMALLINT n, SQLUSMALLINT field, SQLPOINTER str,
                                   SQLSMALLINT len, SQLSMALLINT *strlen_, SQLLEN *num)
{
    Stmt *s = h;
    Col *c = column(s, n);
    if (!c)
        return SQL_ERROR;
    if (field == SQL_DESC_NAME || field == SQL_DESC_LABEL || field == SQL_COLUMN_NAME)
        return put_text16(&s->d, c->name, str, len, strlen_);
    if (num)                            /* other attributes: 0 (SQL_DESC_UNSIGNED: signed) */
        *num = field == SQL_DESC_CONCISE_TYPE || field == SQL_DESC_TYPE ? c->type : 0;
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFetch(SQLHSTMT h)
{
    Stmt *s = h;
    if (s->row + 1 >= s->nrows)
    {
        s->row = s->nrows;
        return SQL_NO_DATA;
    }
    s->row++;
    return SQL_SUCCESS;
}

/* Mono asks numbers as SQL_C_SLONG or SQL_C_DOUBLE, text and bigints as SQL_C_WCHAR. */
SQLRETURN SQL_API SQLGetData(SQLHSTMT h, SQLUSMALLINT n, SQLSMALLINT ctype, SQLPOINTER buf,
                             SQLLEN len, SQLLEN *ind)
{
    Stmt *s = h;
    Col *c = column(s, n);
    if (!c)
        return SQL_ERROR;
    if (s->row < 0 || s->row >= s->nrows)
        return fail(&s->d, "24000", "Invalid cursor state%s", NULL);
    Cell *v = &s->cells[s->row * s->ncols + n - 1];
    if (v->null)
    {
        if (!ind)
            return fail(&s->d, "22002", "Indicator variable required but not supplied%s", NULL);
        *ind = SQL_NULL_DATA;
        return SQL_SUCCESS;
    }
    if (ctype == SQL_C_DOUBLE && !v->str)
    {
        *(double *)buf = v->num;
        if (ind)
            *ind = sizeof(double);
        return SQL_SUCCESS;
    }
    if ((ctype == SQL_C_SLONG || ctype == SQL_C_LONG) && !v->str)
    {
        *(SQLINTEGER *)buf = (SQLINTEGER)v->num;
        if (ind)
            *ind = sizeof(SQLINTEGER);
        return SQL_SUCCESS;
    }
    if (ctype == SQL_C_TYPE_DATE && c->type == SQL_TYPE_DATE)      /* YYYYMMDD */
    {
        DATE_STRUCT *dt = buf;
        int ymd = atoi(v->str);
        dt->year = ymd / 10000;
        dt->month = ymd / 100 % 100;
        dt->day = ymd % 100;
        if (ind)
            *ind = sizeof(DATE_STRUCT);
        return SQL_SUCCESS;
    }
    if (ctype != SQL_C_WCHAR)
        return fail(&s->d, "07006", "Restricted data type attribute violation%s", NULL);
    char text[64];
    const char *src = v->str;
    if (!src)
        snprintf(text, sizeof text, c->type == SQL_DOUBLE ? "%.15g" : "%.0f", v->num);
    return put_text(&s->d, src ? src : text, buf, len, ind);
}

/* ---- diagnostics ---- */

SQLRETURN SQL_API SQLGetDiagRecW(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLWCHAR *state,
                                 SQLINTEGER *native, SQLWCHAR *msg, SQLSMALLINT len, SQLSMALLINT *msglen)
{
    Diag *d = diag_of(type, h);
    if (!d || rec != 1 || !d->state[0])
        return SQL_NO_DATA;
    for (int i = 0; state && i < 6; i++)
        state[i] = (unsigned char)d->state[i];
    if (native)
        *native = 0;
    char full[600];
    snprintf(full, sizeof full, "[LandMgr][VFP ODBC replacement]%s", d->msg);
    SQLRETURN r = put_text16(d, full, msg, (SQLLEN)len * 2, msglen);  /* lengths in SQLWCHARs */
    if (msglen)
        *msglen /= 2;
    return r;
}

/* unixODBC wants this beside SQLGetDiagRecW; it asks for the number of records. */
SQLRETURN SQL_API SQLGetDiagFieldW(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLSMALLINT id,
                                   SQLPOINTER info, SQLSMALLINT len, SQLSMALLINT *outlen)
{
    Diag *d = diag_of(type, h);
    if (!d || rec != 0 || id != SQL_DIAG_NUMBER)
        return SQL_NO_DATA;
    *(SQLINTEGER *)info = d->state[0] ? 1 : 0;
    return SQL_SUCCESS;
}
