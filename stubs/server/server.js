// Stand-in for the maker's calculation service (its REST API and its socket.io compute gateway): a small
// working replacement for runs and tests on this machine, not the real service.
// One server on 127.0.0.1:3030 serves the REST routes the plug-in and its SDK call and socket.io on /socketio-v2.
// Users, organisations, projects, assets, digital services, models and their versions, resource types and
// resources come from data.json beside this file; assets and resources then live in memory. A model cannot be
// run here: each output of a model version names ("returns") the input whose data tree the compute reply gives
// back for it.
'use strict';
const http = require('node:http');
const fs = require('node:fs');
const path = require('node:path');
const crypto = require('node:crypto');
const { Server } = require('socket.io');

const HOST = '127.0.0.1';
const PORT = 3030;
const data = JSON.parse(fs.readFileSync(path.join(__dirname, 'data.json'), 'utf8'));

// ---- data --------------------------------------------------------------------------------------------

const userByKey = key => data.users.find(user => key && user.apiKey === key);
const roleOf = (user, org) => org?.roles?.[user.username] ?? null;
const isMember = (user, orgSlug) => roleOf(user, data.orgs.find(org => org.slug === orgSlug)) !== null;
// Projects, and all that lives in them, are seen only by members of the project's organisation.
const visibleProject = (user, match) => data.projects.find(project => match(project) && isMember(user, project.org));
const visibleServices = user => data.digitalServices.filter(service => visibleProject(user, p => p.slug === service.project));
const visibleModels = user => data.models.filter(model => visibleProject(user, p => p.slug === model.project));
// A resource type of a project the user sees.
const visibleType = (user, slug, typeSlug) =>
  visibleProject(user, p => p.slug === slug) && data.resourceTypes.find(t => t.project === slug && t.slug === typeSlug);
// A model version belongs to the project of the digital service whose version runs it.
const projectOfModelVersion = id => {
  const version = data.digitalServiceVersions.find(v => v.modelVersion === id);
  const service = version && data.digitalServices.find(s => s.id === version.service);
  return service && data.projects.find(p => p.slug === service.project);
};
const visibleModelVersion = (user, id) => {
  const project = projectOfModelVersion(id);
  return project && isMember(user, project.org) ? data.modelVersions.find(v => v.id === id) : undefined;
};

// Assets live in memory: seeded from the data file, added by new_upload, their bytes stored by the upload URL.
const assets = new Map();
let nextAssetId = 1;
const token = () => crypto.randomBytes(16).toString('hex');
function addAsset(project, assetPath, isPrivate, id = nextAssetId, file = null) {
  const asset = { id, project, path: assetPath, private: isPrivate, file, uploadToken: token(), downloadToken: token() };
  assets.set(id, asset);
  nextAssetId = Math.max(nextAssetId, id + 1);
  return asset;
}
for (const a of data.assets ?? [])
  addAsset(a.project, a.path, a.private, a.id, a.content == null ? null : { bytes: Buffer.from(a.content), contentType: a.contentType });

// Resources live in memory: seeded from the data file, then created, patched, replaced and deleted by their routes.
const resources = new Map(data.resources.map(r => [r.id, { ...r, fields: { ...r.fields } }]));
let nextResourceId = Math.max(0, ...resources.keys()) + 1;

// ---- JSON shapes (as the SDK's model classes read them) ------------------------------------------------

const projectJson = (p, base) => ({ url: `${base}/projects/${p.slug}/`, id: p.id, slug: p.slug, title: p.title, org: p.org });
const assetJson = (a, base) => ({
  id: a.id, url: `${base}/assets/${a.private ? 'private' : 'public'}/${a.id}/`, path: a.path, project: a.project,
  download_url: `${base}/download/${a.downloadToken}`,
});
const withoutReturns = outputs => Object.fromEntries(Object.entries(outputs).map(([key, { returns, ...output }]) => [key, output]));
const modelVersionJson = v => ({ ...v, info: { ...v.info, outputs: withoutReturns(v.info.outputs) } });
const orgJson = (org, user, query, base) => ({
  url: `${base}/orgs/${org.slug}`, id: org.id, slug: org.slug, name: org.name, role: query.get('resolve') === 'role' ? roleOf(user, org) : null,
});
const modelJson = ({ graph, ...model }) => model;
const graphJson = (m, base) => ({ url: `${base}/graphs/${m.id}/`, id: m.id, name: m.name, project: m.project, ...m.graph });
const resourceTypeJson = ({ project, ...type }, base) => ({ url: `${base}/projects/${project}/resourcetypes/${type.slug}/`, ...type });
const resourceJson = (r, base) => ({ url: `${base}/projects/${r.project}/resources/${r.type}/${r.id}/`, id: r.id, ...r.fields });
// The fields a request body gives a resource (its url and id are the stand-in's); null when it is no JSON object.
const fieldsOf = body => body !== null && typeof body === 'object' && !Array.isArray(body) ? (({ url, id, ...fields }) => fields)(body) : null;
const notAResource = [400, { message: 'A resource must be a JSON object' }];
const notFound = what => [404, { message: `${what} not found` }];

// One page of a list: page_size (100 when not given) and page from the query; next and previous repeat the query.
function paged(all, query, url) {
  const size = Math.max(1, parseInt(query.get('page_size'), 10) || 100);
  const page = Math.max(1, parseInt(query.get('page'), 10) || 1);
  const link = n => `${url}?${new URLSearchParams({ ...Object.fromEntries(query), page_size: size, page: n })}`;
  return {
    count: all.length,
    next: page * size < all.length ? link(page + 1) : null,
    previous: page > 1 ? link(page - 1) : null,
    results: all.slice((page - 1) * size, page * size),
  };
}

// ---- REST --------------------------------------------------------------------------------------------

const routes = [
  ['GET', /^\/user$/, ({ user }) => [200, { username: user.username, email: user.email }]],

  ['GET', /^\/orgs$/, ({ user, query, base }) => [200, paged(data.orgs.map(org => orgJson(org, user, query, base)), query, `${base}/orgs`)]],

  // Every organisation is listed to every user (above), so each can be read; its role as the list resolves it.
  ['GET', /^\/orgs\/([^/]+)$/, ({ user, params: [slug], query, base }) => {
    const org = data.orgs.find(o => o.slug === slug);
    return org ? [200, orgJson(org, user, query, base)] : notFound(`Organisation '${slug}'`);
  }],

  ['GET', /^\/projects\/([^/]+)$/, ({ user, params: [slug], base }) => {
    const project = visibleProject(user, p => p.slug === slug);
    return project ? [200, projectJson(project, base)] : notFound(`Project '${slug}'`);
  }],

  ['GET', /^\/projects\/([^/]+)\/assets\/(private|public)\/(.+)$/, ({ user, params: [slug, visibility, assetPath], base }) => {
    const project = visibleProject(user, p => p.slug === slug);
    const asset = project && [...assets.values()].find(a => a.project === project.id && a.path === assetPath && a.private === (visibility === 'private'));
    return asset ? [200, assetJson(asset, base)] : notFound(`Asset '${assetPath}' of project '${slug}'`);
  }],

  ['POST', /^\/assets\/(private|public)\/new_upload$/, ({ user, params: [visibility], body, base }) => {
    if (!Number.isInteger(body?.project) || typeof body.path !== 'string' || body.path === '')
      return [400, { message: 'project (an id) and path are required' }];
    if (!visibleProject(user, p => p.id === body.project)) return notFound(`Project ${body.project}`);
    const asset = addAsset(body.project, body.path, visibility === 'private');
    return [201, { id: asset.id, upload_url: `${base}/upload/${asset.uploadToken}` }];
  }],

  ['GET', /^\/assets\/(private|public)\/(\d+)$/, ({ user, params: [visibility, id], base }) => {
    const asset = assets.get(Number(id));
    const found = asset && asset.private === (visibility === 'private') && visibleProject(user, p => p.id === asset.project);
    return found ? [200, assetJson(asset, base)] : notFound(`Asset ${id}`);
  }],

  // A service matches when its name equals `name` or its project's slug equals `project` (the plug-in sends
  // the text typed in its search dialog as both); with neither, every visible service is listed.
  ['GET', /^\/digital-services$/, ({ user, query }) => {
    const name = query.get('name'), project = query.get('project');
    const results = visibleServices(user)
      .filter(s => (name === null && project === null) || s.name === name || s.project === project);
    return [200, { count: results.length, results }];
  }],

  ['GET', /^\/digital-service-versions$/, ({ user, query }) => {
    const services = visibleServices(user).map(s => s.id);
    const service = query.get('service'), version = query.get('version');
    const results = data.digitalServiceVersions.filter(v => services.includes(v.service)
      && (service === null || v.service === Number(service)) && (version === null || v.version === Number(version)));
    return [200, { count: results.length, results }];
  }],

  ['GET', /^\/model-versions\/(\d+)$/, ({ user, params: [id] }) => {
    const version = visibleModelVersion(user, Number(id));
    return version ? [200, modelVersionJson(version)] : notFound(`Model version ${id}`);
  }],

  // The status is matched whatever its case (the SDK sends it lower-cased).
  ['GET', /^\/model-versions$/, ({ user, query }) => {
    const model = query.get('model'), status = query.get('status'), version = query.get('version');
    const results = data.modelVersions.filter(v => visibleModelVersion(user, v.id) && (model === null || v.model === Number(model))
      && (status === null || v.status.toLowerCase() === status.toLowerCase()) && (version === null || v.version === Number(version)));
    return [200, { count: results.length, results: results.map(modelVersionJson) }];
  }],

  ['GET', /^\/models$/, ({ user, query }) => {
    const name = query.get('name'), project = query.get('project');
    const results = visibleModels(user).filter(m => (name === null || m.name === name) && (project === null || m.project === project));
    return [200, { count: results.length, results: results.map(modelJson) }];
  }],

  ['GET', /^\/graphs\/(\d+)$/, ({ user, params: [id], base }) => {
    const model = visibleModels(user).find(m => m.id === Number(id));
    return model ? [200, graphJson(model, base)] : notFound(`Graph ${id}`);
  }],

  ['GET', /^\/projects\/([^/]+)\/resourcetypes\/([^/]+)$/, ({ user, params: [slug, typeSlug], base }) => {
    const type = visibleType(user, slug, typeSlug);
    return type ? [200, resourceTypeJson(type, base)] : notFound(`Resource type '${typeSlug}' of project '${slug}'`);
  }],

  ...['GET', 'POST'].map(method => [method, /^\/projects\/([^/]+)\/resources\/([^/]+)$/, resourcesOfType]),
  ...['GET', 'PATCH', 'PUT', 'DELETE'].map(method => [method, /^\/projects\/([^/]+)\/resources\/([^/]+)\/(\d+)$/, oneResource]),

  ['POST', /^\/services\/egress\/http\/request$/, egress],
];

// POST creates a resource of the type (a new id and url); GET lists them a page at a time, and every query parameter
// but page and page_size keeps the resources whose field of that name has that value.
function resourcesOfType({ user, params: [slug, typeSlug], query, body, base, req }) {
  if (!visibleType(user, slug, typeSlug)) return notFound(`Resource type '${typeSlug}' of project '${slug}'`);
  if (req.method === 'POST') {
    const fields = fieldsOf(body);
    if (!fields) return notAResource;
    const resource = { id: nextResourceId++, project: slug, type: typeSlug, fields };
    resources.set(resource.id, resource);
    return [201, resourceJson(resource, base)];
  }
  const filters = [...query].filter(([name]) => name !== 'page' && name !== 'page_size');
  const all = [...resources.values()].filter(r => r.project === slug && r.type === typeSlug
    && filters.every(([name, value]) => String(r.fields[name]) === value));
  return [200, paged(all.map(r => resourceJson(r, base)), query, `${base}/projects/${slug}/resources/${typeSlug}/`)];
}

// GET reads a resource, PATCH merges the body's fields into it, PUT replaces its fields with the body's, DELETE removes it.
function oneResource({ user, params: [slug, typeSlug, id], body, base, req }) {
  const resource = visibleType(user, slug, typeSlug) && resources.get(Number(id));
  if (!resource || resource.project !== slug || resource.type !== typeSlug) return notFound(`Resource ${id} of type '${typeSlug}'`);
  if (req.method === 'DELETE') {
    resources.delete(resource.id);
    return [204];
  }
  if (req.method !== 'GET') {
    const fields = fieldsOf(body);
    if (!fields) return notAResource;
    resource.fields = req.method === 'PATCH' ? { ...resource.fields, ...fields } : fields;
  }
  return [200, resourceJson(resource, base)];
}

const VERBS = ['GET', 'HEAD', 'POST', 'DELETE', 'PATCH', 'PUT', 'OPTIONS'];

// Sends the request the body describes and answers with its status and body: the body parsed as JSON for
// responseType "json" (its text when it is no JSON), its text for "raw".
async function egress({ user, body, req }) {
  const org = req.headers['x-org-slug'];
  if (org !== undefined && !isMember(user, org)) return [403, { message: `Not a member of organisation '${org}'` }];
  const verb = body?.verb ?? 'GET';
  if (!VERBS.includes(verb)) return [400, { message: `verb must be one of ${VERBS.join(', ')}` }];
  let url;
  try { url = new URL(body.url); } catch { return [400, { message: 'url must be an absolute URL' }]; }
  for (const [name, value] of Object.entries(body.queryParams ?? {})) url.searchParams.set(name, String(value));
  const headers = Object.fromEntries(Object.entries(body.headers ?? {}).map(([name, value]) => [name, String(value)]));
  let payload;
  if (body.payload != null && verb !== 'GET' && verb !== 'HEAD') {
    payload = JSON.stringify(body.payload);
    if (!Object.keys(headers).some(name => name.toLowerCase() === 'content-type')) headers['Content-Type'] = 'application/json';
  }
  let response;
  try {
    response = await fetch(url, { method: verb, headers, body: payload });
  } catch (e) {
    return [502, { message: `${verb} ${url} failed: ${e.cause?.message ?? e.message}` }];
  }
  const text = await response.text();
  let out = text;
  if ((body.responseType ?? 'json') === 'json') try { out = JSON.parse(text); } catch { /* not JSON: keep the text */ }
  return [200, { statusCode: response.status, body: out }];
}

const readBody = req => new Promise((resolve, reject) => {
  const chunks = [];
  req.on('data', chunk => chunks.push(chunk));
  req.on('end', () => resolve(Buffer.concat(chunks)));
  req.on('error', reject);
});

const sendJson = (res, status, json) => {
  res.writeHead(status, { 'Content-Type': 'application/json' });
  res.end(JSON.stringify(json));
};

async function handle(req, res) {
  const url = new URL(req.url, 'http://stand-in');
  const pathname = url.pathname.length > 1 ? url.pathname.replace(/\/+$/, '') : url.pathname;
  const base = `http://${req.headers.host ?? `${HOST}:${PORT}`}`;
  const bytes = await readBody(req);

  // The upload and download URLs handed out for assets: no Authorization, their token is the key.
  const file = pathname.match(/^\/(upload|download)\/([0-9a-f]+)$/);
  if (file) {
    const [, kind, key] = file;
    const asset = [...assets.values()].find(a => (kind === 'upload' ? a.uploadToken : a.downloadToken) === key);
    if (kind === 'upload' && req.method === 'PUT' && asset) {
      asset.file = { bytes, contentType: req.headers['content-type'] ?? 'application/octet-stream' };
      res.writeHead(200).end();
    } else if (kind === 'download' && req.method === 'GET' && asset?.file) {
      res.writeHead(200, { 'Content-Type': asset.file.contentType, 'Content-Length': asset.file.bytes.length }).end(asset.file.bytes);
    } else {
      sendJson(res, 404, { message: 'File not found' });
    }
    return;
  }

  const [scheme, key] = (req.headers.authorization ?? '').split(' ');
  const user = scheme === 'ApiKey' ? userByKey(key) : undefined;
  if (!user) return sendJson(res, 401, { message: 'Invalid API key' });

  for (const [method, pattern, action] of routes) {
    const match = req.method === method && pathname.match(pattern);
    if (!match) continue;
    let body;
    if (['POST', 'PATCH', 'PUT'].includes(method)) {
      try { body = JSON.parse(bytes.toString('utf8')); } catch { return sendJson(res, 400, { message: 'The body must be JSON' }); }
    }
    const params = match.slice(1).map(decodeURIComponent);
    const [status, json] = await action({ user, params, query: url.searchParams, body, base, req });
    return sendJson(res, status, json);
  }
  sendJson(res, 404, { message: `${req.method} ${pathname} not found` });
}

const server = http.createServer((req, res) => handle(req, res).catch(e => {
  console.error(e);
  if (!res.headersSent) sendJson(res, 500, { message: e.message });
}));

// ---- socket.io: compute requests -----------------------------------------------------------------------

// Numbers keep their written form through the echo (2.0 stays 2.0, which the client reads as a double, not
// an integer): they are read as marked strings and written back bare.
const NUMBER = '\u0000number:';
const parseKeepingNumbers = text => JSON.parse(text.replace(/"(?:[^"\\]|\\.)*"|-?\d+(?:\.\d+)?(?:[eE][+-]?\d+)?/g,
  t => t[0] === '"' ? t : JSON.stringify(NUMBER + t)));
const stringifyKeepingNumbers = value => JSON.stringify(value).replace(/"\\u0000number:([^"]*)"/g, '$1');

const STATUS_OF_CODE = { NotFound: 404, Unprocessable: 422, ModelLoadError: 500 };
const failure = (code, ...errors) => ({ status: 'Error', code, errors, result: [] });

// The ComputeModelPart request: {"type":"ComputeModelPart","payload":{"id","strict","input":[{"Name","Struct"}],
// "output":[names],"exportTarget"}}. The reply (a ComputeModelResponse) gives each asked output the data tree
// of the input its model version names.
function compute(orgSlug, request, raw) {
  const part = request.payload;
  const version = data.modelVersions.find(v => v.id === part.id);
  if (!version || projectOfModelVersion(part.id)?.org !== orgSlug)
    return failure('NotFound', `Model version ${part.id} not found in organisation '${orgSlug}'`);
  if (version.status !== 'Completed')
    return failure('ModelLoadError', `Model version ${part.id} cannot be loaded (status ${version.status})`,
      ...(version.report?.messages ?? []).map(m => m.message));
  const inputs = Object.values(version.info.inputs);
  const result = [], errors = [];
  for (const name of part.output ?? []) {
    const output = Object.values(version.info.outputs).find(o => o.nickname === name);
    const input = output && inputs.find(i => i.key === output.returns);
    const index = input ? (part.input ?? []).findIndex(target => target.Name === input.nickname) : -1;
    if (!output) errors.push(`Unknown output '${name}'`);
    else if (index < 0) errors.push(`Output '${name}' needs input '${input?.nickname ?? output.returns}'`);
    else result.push({ Name: name, Struct: raw.payload.input[index].Struct });
  }
  return errors.length ? failure('Unprocessable', ...errors) : { status: 'Success', code: 'Unknown', errors: [], result };
}

const io = new Server(server, { path: '/socketio-v2', transports: ['websocket'], serveClient: false });

// The CONNECT packet's auth carries the API key: {"token": "<key>"}.
io.use((socket, next) => {
  const user = userByKey(socket.handshake.auth?.token);
  if (!user) return next(new Error('Invalid API key'));
  socket.data.user = user;
  next();
});

io.on('connection', socket => {
  // {"reference","payload":<bytes of the request JSON>,"orgSlug","s11nType","priority"}: acked with a status,
  // then answered by the event named by the reference, its payload the bytes of the response JSON.
  socket.on('models', (message, ack) => {
    const answer = typeof ack === 'function' ? ack : () => {};
    const reject = (statusCode, error, text) => answer({ statusCode, error, message: [text] });
    const { reference, payload, orgSlug, s11nType } = message ?? {};
    if (typeof reference !== 'string' || reference === '') return reject(400, 'Bad Request', 'reference is required');
    if (!Buffer.isBuffer(payload)) return reject(400, 'Bad Request', 'payload must be binary');
    if ((s11nType ?? 'json') !== 'json') return reject(400, 'Bad Request', `s11nType '${s11nType}' is not served here`);
    let request, raw;
    try {
      const text = payload.toString('utf8');
      request = JSON.parse(text);
      raw = parseKeepingNumbers(text);
    } catch {
      return reject(400, 'Bad Request', 'payload is not JSON');
    }
    if (request?.type !== 'ComputeModelPart' || !Number.isInteger(request.payload?.id))
      return reject(400, 'Bad Request', 'payload must be a ComputeModelPart request with a model version id');
    if (typeof orgSlug !== 'string' || !isMember(socket.data.user, orgSlug))
      return reject(403, 'Forbidden', `Not a member of organisation '${orgSlug}'`);
    answer({ statusCode: 200, error: null, message: ['Accepted'] });

    const response = compute(orgSlug, request, raw);
    const ok = response.status === 'Success';
    socket.emit(reference, {
      ok,
      error: ok ? null : { statusCode: STATUS_OF_CODE[response.code], error: response.code, message: response.errors },
      payload: Buffer.from(stringifyKeepingNumbers(response), 'utf8'),
      payloadUrl: null,
    });
  });
});

server.listen(PORT, HOST, () => console.log(`Service stand-in listening on http://${HOST}:${PORT} (socket.io path /socketio-v2)`));
