/* Stands in on Linux for the Windows, C runtime, ATL and MFC functions that CommonInterop.dll calls
   (KERNEL32, ucrtbase, MFC140U; VCRUNTIME140's memmove is libc's); CommonInterop.dll.config maps them here. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/random.h>

#if defined(__i386__)
#define STDCALL __attribute__((stdcall))
#define THISCALL __attribute__((thiscall))
#else
#define STDCALL
#define THISCALL
#endif

/* KERNEL32: the declarations give no calling convention, which Mono takes as cdecl off Windows. */
static uintptr_t pointer_secret;

__attribute__((constructor)) static void init_pointer_secret(void)
{
	getrandom(&pointer_secret, sizeof pointer_secret, 0);
}

static unsigned pointer_rotation(void)
{
	return (unsigned)(pointer_secret % (sizeof(uintptr_t) * 8));
}

void *EncodePointer(void *ptr)
{
	uintptr_t value = (uintptr_t)ptr ^ pointer_secret;
	unsigned r = pointer_rotation();
	return (void *)(r ? (value >> r) | (value << (sizeof(uintptr_t) * 8 - r)) : value);
}

void *DecodePointer(void *ptr)
{
	uintptr_t value = (uintptr_t)ptr;
	unsigned r = pointer_rotation();
	return (void *)((r ? (value << r) | (value >> (sizeof(uintptr_t) * 8 - r)) : value) ^ pointer_secret);
}

/* operator new / delete (size_t) / new[] / delete[] */
void *operator_new(size_t size)
{
	return malloc(size);
}

void operator_delete_sized(void *block, size_t size)
{
	free(block);
}

void *operator_new_array(size_t size)
{
	return malloc(size);
}

void operator_delete_array(void *block)
{
	free(block);
}

/* ATL CStringW: the object is one pointer to the characters, which follow this header. */
typedef struct CStringData {
	void *pStringMgr;
	int nDataLength;
	int nAllocLength;
	int nRefs;
} CStringData;

static char string_manager;

static struct {
	CStringData data;
	uint16_t nul;
} nil_string = { { &string_manager, 0, 0, 2 }, 0 };

static CStringData *string_data(uint16_t **self)
{
	return (CStringData *)*self - 1;
}

static void string_release(CStringData *data)
{
	if (__atomic_sub_fetch(&data->nRefs, 1, __ATOMIC_ACQ_REL) <= 0 && data != &nil_string.data)
		free(data);
}

static uint16_t **string_attach(uint16_t **self, CStringData *data)
{
	__atomic_add_fetch(&data->nRefs, 1, __ATOMIC_ACQ_REL);
	*self = (uint16_t *)(data + 1);
	return self;
}

THISCALL uint16_t **CStringW_ctor(uint16_t **self)
{
	return string_attach(self, &nil_string.data);
}

THISCALL uint16_t **CStringW_copy_ctor(uint16_t **self, uint16_t **source)
{
	return string_attach(self, string_data(source));
}

THISCALL uint16_t **CStringW_ctor_chars(uint16_t **self, const uint16_t *chars, int length)
{
	CStringData *data = malloc(sizeof(CStringData) + ((size_t)length + 1) * sizeof(uint16_t));
	uint16_t *text = (uint16_t *)(data + 1);
	data->pStringMgr = &string_manager;
	data->nDataLength = length;
	data->nAllocLength = length;
	data->nRefs = 1;
	memcpy(text, chars, (size_t)length * sizeof(uint16_t));
	text[length] = 0;
	*self = text;
	return self;
}

THISCALL uint16_t **CStringW_assign(uint16_t **self, uint16_t **source)
{
	CStringData *old = string_data(self);
	if (string_data(source) != old) {
		string_attach(self, string_data(source));
		string_release(old);
	}
	return self;
}

THISCALL void CStringW_dtor(uint16_t **self)
{
	string_release(string_data(self));
}

THISCALL uint16_t *CSimpleStringW_GetString(uint16_t **self)
{
	return *self;
}

THISCALL int CSimpleStringW_GetLength(uint16_t **self)
{
	return string_data(self)->nDataLength;
}

/* ucrtbase: no native exit functions are registered here, so only the C streams are flushed. */
void _cexit(void)
{
	fflush(NULL);
}

/* MFC module state: the module is a DLL whose instance handle is its load address. */
extern const char __ehdr_start __attribute__((visibility("hidden")));

STDCALL int AfxIsModuleDll(void)
{
	return 1;
}

STDCALL void *AfxGetInstanceHandleHelper(void)
{
	return (void *)&__ehdr_start;
}

STDCALL int InternalDllMain(void *instance, unsigned reason, void *reserved)
{
	return 1;
}

STDCALL int RawDllMain(void *instance, unsigned reason, void *reserved)
{
	return 1;
}
